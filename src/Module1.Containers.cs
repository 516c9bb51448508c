internal partial class Module1
{
    /// <summary>
    /// Replaces the string held by a with a copy of s. The old data is released before the new
    /// block exists, so on any failure a is left empty, never holding the previous text.
    /// </summary>
    internal static unsafe void BstrAssign(_bstr_t* a, char* s)
    {
        _bstr_t.Data_t* _Block;
        _bstr_t.Data_t* _Ptr;

        // The first four bytes of a _bstr_t are the data pointer; zero means the holder is empty.
        uint _Code = (uint)(*(int*)a);
        if (_Code != 0u) {
            ReleaseBstrData(_Code);
            *(int*)a = 0;
        }

        _Ptr = (_bstr_t.Data_t*)@new(12u);
        // Stays true only while InitBstrData can still throw, so an exception frees the raw
        // 12-byte block instead of leaking it.
        var deleteOnThrow = true;
        try {
            if (_Ptr != null) {
                _Block = InitBstrData(_Ptr, s, false);
                deleteOnThrow = false;
            } else {
                _Block = null;
                deleteOnThrow = false;
            }
        } finally {
            if (deleteOnThrow) {
                delete((void*)_Ptr);
            }
        }

        *(int*)a = (int)_Block;
        // Null is stored before the error is raised, so the holder is empty, not pointing at
        // released data.
        if (_Block == null) {
            _com_issue_error(-2147024882);
        }
    }

    internal static unsafe void DestroyVariant(_variant_t* a)
    {
        VariantClear((tagVARIANT*)a);
    }

    internal static unsafe void DestroyXmlNodeList(Xml.CXmlNodeList* a)
    {
        FreeTree((std.pp*)a, (std.pz*)a);
    }

    /// <summary>
    /// The string vector sits at offset 4; the first four bytes are not touched here.
    /// </summary>
    internal static unsafe void DestroyAgentDocument(Protocol.AgentDocument* a)
    {
        ReleaseStringVector((std.fc*)((nint)a + 4));
    }

    /// <summary>Назначает содержимое/move</summary>
    internal static unsafe Protocol.AgentDocument* MoveAssignAgentDocument(Protocol.AgentDocument* a, Protocol.AgentDocument* A_0)
    {
        // Only the vector at offset 4 moves; the first four bytes of a keep their old value.
        MoveAssignVector((std.fc*)((nint)a + 4), (std.fc*)((nint)A_0 + 4));
        return a;
    }

    /// <summary>Объект управляемой блокировки освобождает его значение.</summary>
    internal static unsafe void ReleaseManagedLock(ManagedLock* a)
    {
        // The first four bytes hold the mutex handle, and the field is not cleared afterwards.
        ReleaseMutex(*(int*)a);
    }

    internal static unsafe void DestroyBstrHolder(std.xv* a)
    {
        // The _bstr_t lives at offset 4 of the holder.
        _bstr_t* _Bstr = (_bstr_t*)((nint)a + 4);
        uint _Data = (uint)(*(int*)_Bstr);
        if (_Data != 0u) {
            ReleaseBstrData(_Data);
            *(int*)_Bstr = 0;
        }
    }

    /// <summary>
    /// The byte at offset 200 marks a running service. It is reset only after Close returns, so
    /// later calls do nothing. If Close throws, the byte stays set while the four handlers are
    /// already null.
    /// </summary>
    internal static unsafe void ShutdownDriverService(CSparkDriver* a)
    {
        if (*(byte*)((nint)a + 200) != 0) {
            zi* orderDiffRoot = (zi*)((nint)a + 224);
            // Handlers are detached before the host is closed, so the service has nothing left to
            // call back into.
            GetOrderDiffService(orderDiffRoot).OrderChangedHandler = null;
            GetOrderDiffService(orderDiffRoot).CheckPrinterAvailableHandler = null;
            GetOrderDiffService(orderDiffRoot).GetPrinterAvailableDescriptionHandler = null;
            GetOrderDiffService(orderDiffRoot).CheckSessionIsOpenHandler = null;
            ((System.ServiceModel.Channels.CommunicationObject)GetServiceHost((zj*)((nint)a + 220))).Close();
            *(sbyte*)((nint)a + 200) = 0;
        }
    }

    /// <summary>
    /// Frees the block whose pointer sits at offset 4; zero means nothing was allocated. The field
    /// is not reset, so this must run only once per object.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.yu* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe void ReleaseStorage(std.yv* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe void ReleaseStorage(std.yw* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe void ReleaseStorage(std.tc* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe void ReleaseStorage(std.za* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe void DestroyTree(std.zd* a)
    {
        FreeTree((std.zl*)a, (std.zu*)a);
    }

    internal static unsafe void DestroyTree(std.ze* a)
    {
        FreeTree((std.zn*)a, (std.zv*)a);
    }

    internal static unsafe void ReleaseStorage(std.yr* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe Resto.CashServer.Devices.Services.OrderDiffUploaderService GetOrderDiffService(zi* a)
    {
        // The first four bytes store a GCHandle. Converting a zero handle back throws
        // InvalidOperationException, so this must not be called after FreeOrderDiffServiceHandle.
        var handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle hnd = (System.Runtime.InteropServices.GCHandle)handle;
        // Target is null until SetOrderDiffService stores a service, and the cast lets that null
        // through.
        return (Resto.CashServer.Devices.Services.OrderDiffUploaderService)hnd.Target;
    }

    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe Resto.CashServer.Devices.Services.OrderDiffUploaderService ToOrderDiffService(zi* a)
    {
        // Same slot and same zero-handle rule as GetOrderDiffService.
        var handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle hnd = (System.Runtime.InteropServices.GCHandle)handle;
        return (Resto.CashServer.Devices.Services.OrderDiffUploaderService)hnd.Target;
    }

    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe zi* SetOrderDiffService(zi* a, Resto.CashServer.Devices.Services.OrderDiffUploaderService t)
    {
        // hnd is a copy of the handle, but setting Target writes the handle's table entry, so the
        // change is seen through a.
        var handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle hnd = (System.Runtime.InteropServices.GCHandle)handle;
        hnd.Target = t;
        return a;
    }

    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void FreeOrderDiffServiceHandle(zi* a)
    {
        var handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle hnd = (System.Runtime.InteropServices.GCHandle)handle;
        // A normal handle keeps its target alive until Free; the slot is zeroed afterwards so the
        // freed handle cannot be reused.
        hnd.Free();
        *(int*)a = 0;
    }

    [System.Security.SecuritySafeCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe zi* InitOrderDiffServiceHandle(zi* a)
    {
        // Allocates a normal handle with a null target. It is kept in four bytes, like every
        // pointer field in these layouts.
        var handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)a = (int)handle;
        return a;
    }

    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe System.ServiceModel.ServiceHost GetServiceHost(zj* a)
    {
        // The first four bytes hold a GCHandle; zero makes the conversion throw, so the handle
        // must still be allocated.
        var handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle hnd = (System.Runtime.InteropServices.GCHandle)handle;
        return (System.ServiceModel.ServiceHost)hnd.Target;
    }

    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe zj* SetServiceHost(zj* a, System.ServiceModel.ServiceHost t)
    {
        // Writing Target through the copied struct updates the shared handle entry.
        var handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle hnd = (System.Runtime.InteropServices.GCHandle)handle;
        hnd.Target = t;
        return a;
    }

    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void FreeServiceHostHandle(zj* a)
    {
        var handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle hnd = (System.Runtime.InteropServices.GCHandle)handle;
        // The slot is zeroed after Free, so any later conversion fails instead of using a freed
        // handle.
        hnd.Free();
        *(int*)a = 0;
    }

    [System.Security.SecuritySafeCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe zj* InitServiceHostHandle(zj* a)
    {
        // Starts with a null target; SetServiceHost fills it in later.
        var handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)a = (int)handle;
        return a;
    }

    internal static unsafe void DestroyVatDataVector(std.te* a)
    {
        ReleaseVatDataVector(a);
    }

    /// <summary>Назначает содержимое/move</summary>
    internal static unsafe std.fc* MoveAssignVector(std.fc* a, std.fc* _Right)
    {
        // Without this check a would release its own storage and then copy the freed pointers
        // back.
        if (a == _Right) {
            return a;
        }

        // The pointers are first, last and end of storage at offsets 0, 4 and 8; _Right is emptied
        // so that storage keeps exactly one owner.
        ReleaseStringVector(a);

        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
        return a;
    }

    /// <summary>
    /// a is treated as raw memory: nothing it held is released.
    /// </summary>
    internal static unsafe std.fc* MoveConstructVector(std.fc* a, std.fc* _Right)
    {
        std.at* _Tmp;
        std.at* _Right_ptr;
        std.at* _Tmp0;

        // Each field is read before it is zeroed, so the result stays correct even when a equals
        // _Right.
        _Right_ptr = (std.at*)*(int*)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        _Tmp0 = (std.at*)*(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        _Tmp = (std.at*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)a = (int)_Tmp;
        *(int*)((nint)a + 4) = (int)_Tmp0;
        *(int*)((nint)a + 8) = (int)_Right_ptr;
        return a;
    }

    /// <summary>Назначает содержимое</summary>
    internal static unsafe std.tg* AssignSupportedCommands(std.tg* a, std.tg* _Right)
    {
        if (a == _Right) {
            return a;
        }

        int _First;
        _First = *(int*)_Right;
        // Shifting right by 6 divides by the 64-byte element size, so a 192-byte span gives 3
        // elements.
        AssignSupportedCommandRange(a, (Protocol.SupportedCommand*)_First,
            (uint)(*(int*)((nint)_Right + 4) - _First >> 6));
        return a;
    }

    internal static unsafe void DestroySupportedCommandVector(std.tg* a)
    {
        ReleaseSupportedCommandVector(a);
    }

    internal static unsafe void DestroyTaxItemVector(std.th* a)
    {
        ReleaseTaxItemVector(a);
    }

    internal static unsafe void DestroyPaymentTypeVector(std.ti* a)
    {
        ReleasePaymentTypeVector(a);
    }

    internal static unsafe std.tj* MoveConstructParameterVector(std.tj* a, std.tj* _Right)
    {
        Protocol.ParameterExecute* _Tmp;
        Protocol.ParameterExecute* _Right_ptr;
        Protocol.ParameterExecute* _Tmp0;

        // Same read-then-zero order as MoveConstructVector, so a equal to _Right still works.
        _Right_ptr = (Protocol.ParameterExecute*)*(int*)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        _Tmp0 = (Protocol.ParameterExecute*)*(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        _Tmp = (Protocol.ParameterExecute*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)a = (int)_Tmp;
        *(int*)((nint)a + 4) = (int)_Tmp0;
        *(int*)((nint)a + 8) = (int)_Right_ptr;
        return a;
    }

    internal static unsafe void DestroyRequiredParameterVector(std.tk* a)
    {
        ReleaseRequiredParameterVector(a);
    }

    internal static unsafe std.tk* MoveConstructRequiredParameterVector(std.tk* a, std.tk* _Right)
    {
        Protocol.RequiredParameter* _Tmp;
        Protocol.RequiredParameter* _Right_ptr;
        Protocol.RequiredParameter* _Tmp0;

        _Right_ptr = (Protocol.RequiredParameter*)*(int*)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        _Tmp0 = (Protocol.RequiredParameter*)*(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        _Tmp = (Protocol.RequiredParameter*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)a = (int)_Tmp;
        *(int*)((nint)a + 4) = (int)_Tmp0;
        *(int*)((nint)a + 8) = (int)_Right_ptr;
        return a;
    }

    internal static unsafe void ReleaseStorage(std.ob* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe void ReleaseStorage(std.pi* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe void ReleaseStorage(Wrappers.CComInitApartment* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            FreeBlock(_Capacity);
        }
    }

    internal static unsafe std.yg* InitIterator(
        std.yg* a,
        std.at* _Parg,
        std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    internal static unsafe std.zr* InitIterator(
        std.zr* a,
        std.zm* _Pnode,
        std.zn* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe std.yz* InitIterator(
        std.yz* a,
        Protocol.CashRegisterVatData* _Parg,
        std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    internal static unsafe std.zt* InitIterator(
        std.zt* a,
        std.zk* _Pnode,
        std.zl* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe std.pw* InitIterator(
        std.pw* a,
        std.po* _Pnode,
        std.pp* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe std.pz* GetNodeAllocator(std.pg* a)
    {
        return (std.pz*)a;
    }

    /// <summary>
    /// Three cases, chosen by _Newsize. Above capacity: storage is rebuilt and every element is
    /// copy-constructed. Above the current count: existing elements are assigned and the rest
    /// constructed. Otherwise: the first _Newsize are assigned and the tail is destroyed. Elements
    /// are 104 bytes each.
    /// </summary>
    internal static unsafe void AssignVatDataRange(std.te* a, Protocol.CashRegisterVatData* _First, uint _Newsize)
    {
        Protocol.CashRegisterVatData* _Mid;
        int _Start = *(int*)a;
        // Capacity from end minus start; a 520-byte span holds 5 elements.
        var _Capacity = (uint)((*(int*)((nint)a + 8) - _Start) / 104);
        if (_Newsize > _Capacity) {
            ClearAndReserveVatData(a, _Newsize);
            *(int*)((nint)a + 4) = CopyConstructVatDataRange(_First, _Newsize, *(int*)a, (std.tn*)a);
            return;
        }

        Protocol.CashRegisterVatData* _Dest;
        Protocol.CashRegisterVatData* _Mid0;
        uint _Count;
        Protocol.CashRegisterVatData* _Dest0;
        Protocol.CashRegisterVatData* _Dest_ptr;
        Protocol.CashRegisterVatData* _Mid_ptr;
        uint _Unused;
        int _Oldsize = *(int*)((nint)a + 4);
        // This is the current element count, last minus first over 104.
        _Unused = (uint)((_Oldsize - _Start) / 104);
        if (_Newsize > _Unused) {
            _Dest = (Protocol.CashRegisterVatData*)_Start;
            if ((nint)_Dest != _Oldsize) {
                do {
                    // _First advances with _Dest, so after this loop it points at the first source
                    // element not yet copied.
                    AssignVatData(_Dest, _First);

                    _Dest = (Protocol.CashRegisterVatData*)((nint)_Dest + 104);
                    _First = (Protocol.CashRegisterVatData*)((nint)_First + 104);
                } while ((nint)_Dest != (nint)(nuint)(uint)(*(int*)((nint)a + 4)));
            }

            *(int*)((nint)a + 4) = CopyConstructVatDataRange(_First, _Newsize - _Unused,
            *(int*)((nint)a + 4), (std.tn*)a);
            return;
        }

        // The new end: with _Newsize 2 it is _Start plus 208 bytes.
        _Dest_ptr = (Protocol.CashRegisterVatData*)((int)(_Newsize * 104u) + _Start);
        _Mid = (Protocol.CashRegisterVatData*)_Start;
        _Count = _Newsize;
        _Mid_ptr = _First;
        // A zero _Newsize skips assignment, and every old element is destroyed below.
        if (_Newsize != 0u) {
            do {
                AssignVatData(_Mid, _Mid_ptr);

                _Mid = (Protocol.CashRegisterVatData*)((nint)_Mid + 104);
                _Mid_ptr = (Protocol.CashRegisterVatData*)((nint)_Mid_ptr + 104);
                _Count = _Count - 1u;
            } while (_Count != 0u);
        }

        _Dest0 = (Protocol.CashRegisterVatData*)*(int*)((nint)a + 4);
        _Mid0 = _Dest_ptr;
        // Only the elements between the new end and the old end are destroyed; the storage itself
        // is kept.
        if ((nint)_Dest_ptr != (nint)_Dest0) {
            do {
                DestroyVatData(_Mid0, 0u);

                _Mid0 = (Protocol.CashRegisterVatData*)((nint)_Mid0 + 104);
            } while ((nint)_Mid0 != (nint)_Dest0);
        }

        *(int*)((nint)a + 4) = (int)_Dest_ptr;
    }

    /// <summary>
    /// The last pointer is at offset 4 and the end of storage at offset 8. When they differ, the
    /// string is built in place. Otherwise the reallocating path takes over.
    /// </summary>
    internal static unsafe std.at* EmplaceBackString(std.fc* a, std.at* b)
    {
        std.at** _Ptr;
        uint _Mylast;
        std.fc* _My_data;

        _My_data = (std.fc*)((nint)a + 4);
        _Mylast = (uint)(*(int*)_My_data);
        if (_Mylast != *(int*)((nint)a + 8)) {
            _Ptr = (std.at**)_My_data;
            CopyConstructString(*(int*)_Ptr, b);
            int _Tmp;
            _Tmp = *(int*)_Ptr;
            *(int*)_Ptr = _Tmp + 24;
            return (std.at*)_Tmp;
        }

        return EmplaceReallocateString(a, _Mylast, b);
    }

    /// <summary>
    /// Same three cases as AssignVatDataRange, with 64-byte elements (shift by 6).
    /// </summary>
    internal static unsafe void AssignSupportedCommandRange(std.tg* a, Protocol.SupportedCommand* _First, uint _Newsize)
    {
        Protocol.SupportedCommand* _Mid;
        int _Start = *(int*)a;
        var _Capacity = (uint)(*(int*)((nint)a + 8) - _Start >> 6);
        if (_Newsize > _Capacity) {
            ClearAndReserveSupportedCommands(a, _Newsize);
            *(int*)((nint)a + 4) = CopyConstructSupportedCommandRange(_First, _Newsize, *(int*)a, (std.to*)a);
            return;
        }

        Protocol.SupportedCommand* _Dest;
        Protocol.SupportedCommand* _Mid0;
        uint _Count;
        Protocol.SupportedCommand* _Dest0;
        Protocol.SupportedCommand* _Dest_ptr;
        Protocol.SupportedCommand* _Mid_ptr;
        uint _Unused;
        int _Oldsize = *(int*)((nint)a + 4);
        _Unused = (uint)(_Oldsize - _Start >> 6);
        if (_Newsize > _Unused) {
            _Dest = (Protocol.SupportedCommand*)_Start;
            if ((nint)_Dest != _Oldsize) {
                do {
                    AssignSupportedCommand(_Dest, _First);

                    _Dest = (Protocol.SupportedCommand*)((nint)_Dest + 64);
                    _First = (Protocol.SupportedCommand*)((nint)_First + 64);
                } while ((nint)_Dest != (nint)(nuint)(uint)(*(int*)((nint)a + 4)));
            }

            *(int*)((nint)a + 4) = CopyConstructSupportedCommandRange(_First, _Newsize - _Unused,
            *(int*)((nint)a + 4), (std.to*)a);
            return;
        }

        // With _Newsize 3 the new end is _Start plus 192 bytes.
        _Dest_ptr = (Protocol.SupportedCommand*)((int)(_Newsize * 64u) + _Start);
        _Mid = (Protocol.SupportedCommand*)_Start;
        _Count = _Newsize;
        _Mid_ptr = _First;
        if (_Newsize != 0u) {
            do {
                AssignSupportedCommand(_Mid, _Mid_ptr);

                _Mid = (Protocol.SupportedCommand*)((nint)_Mid + 64);
                _Mid_ptr = (Protocol.SupportedCommand*)((nint)_Mid_ptr + 64);
                _Count = _Count - 1u;
            } while (_Count != 0u);
        }

        _Dest0 = (Protocol.SupportedCommand*)*(int*)((nint)a + 4);
        _Mid0 = _Dest_ptr;
        if ((nint)_Dest_ptr != (nint)_Dest0) {
            do {
                DestroySupportedCommand(_Mid0);

                _Mid0 = (Protocol.SupportedCommand*)((nint)_Mid0 + 64);
            } while ((nint)_Mid0 != (nint)_Dest0);
        }

        *(int*)((nint)a + 4) = (int)_Dest_ptr;
    }

    /// <summary>
    /// Builds in place while last differs from end, then moves last on by 64 bytes. Otherwise it
    /// reallocates.
    /// </summary>
    internal static unsafe Protocol.SupportedCommand* EmplaceBackSupportedCommand(std.tg* a, Protocol.SupportedCommand* b)
    {
        Protocol.SupportedCommand** _Ptr;
        uint _Mylast;
        std.tg* _My_data;

        _My_data = (std.tg*)((nint)a + 4);
        _Mylast = (uint)(*(int*)_My_data);
        if (_Mylast != *(int*)((nint)a + 8)) {
            _Ptr = (Protocol.SupportedCommand**)_My_data;
            CopyConstructSupportedCommand(*(int*)_Ptr, b);
            int _Tmp;
            _Tmp = *(int*)_Ptr;
            *(int*)_Ptr = _Tmp + 64;
            return (Protocol.SupportedCommand*)_Tmp;
        }

        return EmplaceReallocateSupportedCommand(a, _Mylast, b);
    }

    /// <summary>
    /// Same three cases as AssignVatDataRange, with 72-byte elements.
    /// </summary>
    internal static unsafe void AssignTaxItemRange(std.th* a, Protocol.FiscalRegisterTaxItem* _First, uint _Newsize)
    {
        Protocol.FiscalRegisterTaxItem* _Mid;
        int _Start = *(int*)a;
        var _Capacity = (uint)((*(int*)((nint)a + 8) - _Start) / 72);
        if (_Newsize > _Capacity) {
            ClearAndReserveTaxItems(a, _Newsize);
            *(int*)((nint)a + 4) = CopyConstructTaxItemRange(_First, _Newsize, *(int*)a, (std.tp*)a);
            return;
        }

        Protocol.FiscalRegisterTaxItem* _Dest;
        Protocol.FiscalRegisterTaxItem* _Mid0;
        uint _Count;
        Protocol.FiscalRegisterTaxItem* _Dest0;
        Protocol.FiscalRegisterTaxItem* _Dest_ptr;
        Protocol.FiscalRegisterTaxItem* _Mid_ptr;
        uint _Unused;
        int _Oldsize = *(int*)((nint)a + 4);
        _Unused = (uint)((_Oldsize - _Start) / 72);
        if (_Newsize > _Unused) {
            _Dest = (Protocol.FiscalRegisterTaxItem*)_Start;
            if ((nint)_Dest != _Oldsize) {
                do {
                    AssignTaxItem(_Dest, _First);

                    _Dest = (Protocol.FiscalRegisterTaxItem*)((nint)_Dest + 72);
                    _First = (Protocol.FiscalRegisterTaxItem*)((nint)_First + 72);
                } while ((nint)_Dest != (nint)(nuint)(uint)(*(int*)((nint)a + 4)));
            }

            *(int*)((nint)a + 4) = CopyConstructTaxItemRange(_First, _Newsize - _Unused,
            *(int*)((nint)a + 4), (std.tp*)a);
            return;
        }

        // With _Newsize 2 the new end is _Start plus 144 bytes.
        _Dest_ptr = (Protocol.FiscalRegisterTaxItem*)((int)(_Newsize * 72u) + _Start);
        _Mid = (Protocol.FiscalRegisterTaxItem*)_Start;
        _Count = _Newsize;
        _Mid_ptr = _First;
        if (_Newsize != 0u) {
            do {
                AssignTaxItem(_Mid, _Mid_ptr);

                _Mid = (Protocol.FiscalRegisterTaxItem*)((nint)_Mid + 72);
                _Mid_ptr = (Protocol.FiscalRegisterTaxItem*)((nint)_Mid_ptr + 72);
                _Count = _Count - 1u;
            } while (_Count != 0u);
        }

        _Dest0 = (Protocol.FiscalRegisterTaxItem*)*(int*)((nint)a + 4);
        _Mid0 = _Dest_ptr;
        if ((nint)_Dest_ptr != (nint)_Dest0) {
            do {
                DestroyTaxItem(_Mid0, 0u);

                _Mid0 = (Protocol.FiscalRegisterTaxItem*)((nint)_Mid0 + 72);
            } while ((nint)_Mid0 != (nint)_Dest0);
        }

        *(int*)((nint)a + 4) = (int)_Dest_ptr;
    }

    /// <summary>
    /// Builds in place while last differs from end, then moves last on by 56 bytes. Otherwise it
    /// reallocates.
    /// </summary>
    internal static unsafe Protocol.FiscalRegisterPaymentTypeInfo* EmplaceBackPaymentTypeInfo(std.ti* a, Protocol.FiscalRegisterPaymentTypeInfo* b)
    {
        Protocol.FiscalRegisterPaymentTypeInfo** _Ptr;
        uint _Mylast;
        std.ti* _My_data;

        _My_data = (std.ti*)((nint)a + 4);
        _Mylast = (uint)(*(int*)_My_data);
        if (_Mylast != *(int*)((nint)a + 8)) {
            _Ptr = (Protocol.FiscalRegisterPaymentTypeInfo**)_My_data;
            CopyConstructPaymentTypeInfo(*(int*)_Ptr, b);
            int _Tmp;
            _Tmp = *(int*)_Ptr;
            *(int*)_Ptr = _Tmp + 56;
            return (Protocol.FiscalRegisterPaymentTypeInfo*)_Tmp;
        }

        return EmplaceReallocatePaymentTypeInfo(a, _Mylast, b);
    }

    /// <summary>поэлементно уничтожает без освобождения</summary>
    internal static unsafe void DestroySupportedCommandRange(
        Protocol.SupportedCommand* _First,
        Protocol.SupportedCommand* _Last,
        std.to* _Al)
    {
        // _Al is not used; only element destructors run, and the caller still owns the storage.
        if ((nint)_First != (nint)_Last) {
            do {
                DestroySupportedCommand(_First);
                _First = (Protocol.SupportedCommand*)((nint)_First + 64);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>поэлементно уничтожает без освобождения</summary>
    internal static unsafe void DestroyPaymentTypeInfoRange(
        Protocol.FiscalRegisterPaymentTypeInfo* _First,
        Protocol.FiscalRegisterPaymentTypeInfo* _Last,
        std.tq* _Al)
    {
        // Steps 56 bytes per element; an empty range does nothing.
        if ((nint)_First != (nint)_Last) {
            do {
                DestroyPaymentTypeInfo(_First, 0u);
                _First = (Protocol.FiscalRegisterPaymentTypeInfo*)((nint)_First + 56);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>Объявляет пустую голову</summary>
    internal static unsafe std.zo* BuyHeadNode(std.zw* _Al)
    {
        // Left, parent and right all point back at the node itself, which makes an empty tree.
        // Byte 13 set to 1 is the mark EraseTree stops at.
        std.zo* _Pnode = AllocateNodes(_Al, 1u);
        *(int*)_Pnode = (int)_Pnode;
        *(int*)((nint)_Pnode + 4) = (int)_Pnode;
        *(int*)((nint)_Pnode + 8) = (int)_Pnode;
        *(sbyte*)((nint)_Pnode + 12) = 1;
        *(sbyte*)((nint)_Pnode + 13) = 1;
        return _Pnode;
    }

    /// <summary>объявляет фиктивный узел</summary>
    internal static unsafe std.po* BuyHeadNode(std.pz* _Al)
    {
        // Same sentinel layout as the other BuyHeadNode, in a 48-byte node.
        std.po* _Pnode = AllocateNodes(_Al, 1u);
        *(int*)_Pnode = (int)_Pnode;
        *(int*)((nint)_Pnode + 4) = (int)_Pnode;
        *(int*)((nint)_Pnode + 8) = (int)_Pnode;
        *(sbyte*)((nint)_Pnode + 12) = 1;
        *(sbyte*)((nint)_Pnode + 13) = 1;
        return _Pnode;
    }

    /// <summary>Назначает содержимое</summary>
    internal static unsafe Protocol.CashRegisterVatData* AssignVatData(Protocol.CashRegisterVatData* a, Protocol.CashRegisterVatData* A_0)
    {
        // The first 72 bytes are a FiscalRegisterTaxItem, so its assignment is reused. Only the
        // fields from offset 72 to 103 are copied here.
        AssignTaxItem((Protocol.FiscalRegisterTaxItem*)a, (Protocol.FiscalRegisterTaxItem*)A_0);
        *(byte*)((nint)a + 72) = *(byte*)((nint)A_0 + 72);
        *(double*)((nint)a + 80) = *(double*)((nint)A_0 + 80);
        *(byte*)((nint)a + 88) = *(byte*)((nint)A_0 + 88);
        *(double*)((nint)a + 96) = *(double*)((nint)A_0 + 96);
        return a;
    }

    /// <summary>Назначает содержимое</summary>
    internal static unsafe Protocol.FiscalRegisterTaxItem* AssignTaxItem(
        Protocol.FiscalRegisterTaxItem* a,
        Protocol.FiscalRegisterTaxItem* A_0)
    {
        // Strings at offsets 8 and 40 and a double at 32. The first eight bytes are never copied.
        AssignString((std.at*)((nint)a + 8), (std.at*)((nint)A_0 + 8));
        *(double*)((nint)a + 32) = *(double*)((nint)A_0 + 32);
        AssignString((std.at*)((nint)a + 40), (std.at*)((nint)A_0 + 40));
        *(byte*)((nint)a + 64) = *(byte*)((nint)A_0 + 64);
        *(byte*)((nint)a + 65) = *(byte*)((nint)A_0 + 65);
        return a;
    }

    /// <summary>Назначает содержимое</summary>
    internal static unsafe Protocol.SupportedCommand* AssignSupportedCommand(Protocol.SupportedCommand* a, Protocol.SupportedCommand* A_0)
    {
        // Strings at offsets 4 and 28 and a vector at 52, which makes 64 bytes in all. The first
        // four bytes are never copied.
        AssignString((std.at*)((nint)a + 4), (std.at*)((nint)A_0 + 4));
        AssignString((std.at*)((nint)a + 28), (std.at*)((nint)A_0 + 28));

        std.tk* _Right = (std.tk*)((nint)A_0 + 52);
        std.tk* _Left = (std.tk*)((nint)a + 52);
        // Skips self-assignment of the parameter vector; its elements are 100 bytes each.
        if ((nint)_Left != (nint)_Right) {
            int _First;
            _First = *(int*)_Right;
            AssignRequiredParameterRange(_Left, (Protocol.RequiredParameter*)_First, (uint)((*(int*)((nint)_Right + 4) - _First) / 100));
        }

        return a;
    }

    internal static unsafe void DestroyElements(std.zy* a)
    {
        uint _Ptr = (uint)(*(int*)((nint)a + 4));
        if (_Ptr != 0u) {
            DestroyPfNode(_Ptr, *(int*)a);
        }
    }

    /// <summary>Уничтожает объект</summary>
    internal static unsafe void DestroySettingsHolder(std.aan* a)
    {
        // The pointer sits at offset 12. It is freed as a 168-byte object but not cleared
        // afterwards.
        SparkDriverSettings* _Ptr = (SparkDriverSettings*)*(int*)((nint)a + 12);
        if (_Ptr != null) {
            DestroySettings(_Ptr);
            delete((void*)_Ptr, 168u);
        }
    }

    /// <summary>Уничтожает объект</summary>
    internal static unsafe void DestroySettingsPointer(std.aao* a)
    {
        SparkDriverSettings* _Ptr = (SparkDriverSettings*)*(int*)a;
        if (_Ptr != null) {
            DestroySettings(_Ptr);
            delete((void*)_Ptr, 168u);
        }
    }

    internal static unsafe std.zk* AllocateNodes(std.zu* a, uint _Count)
    {
        // 178956970 is the largest count whose byte size, times 24, still fits in 32 bits. One
        // more would wrap the multiplication.
        if (_Count > 178956970u) {
            _Xlength_error();
        }

        uint _Bytes = _Count * 24u;

        void* _Ptr;
        // Blocks of 4096 bytes or more take the large-block path. A zero count returns null
        // without allocating.
        if (_Bytes >= 4096u) {
            _Ptr = AllocateLargeBlock(_Bytes);
        } else if (_Bytes != 0u) {
            _Ptr = @new(_Bytes);
        } else {
            _Ptr = null;
        }

        return (std.zk*)_Ptr;
    }

    internal static unsafe std.zm* AllocateNodes(std.zv* a, uint _Count)
    {
        // Same limit as for the 24-byte nodes above: 178956970 times 24 is 4294967280.
        if (_Count > 178956970u) {
            _Xlength_error();
        }

        uint _Bytes = _Count * 24u;

        void* _Ptr;
        if (_Bytes >= 4096u) {
            _Ptr = AllocateLargeBlock(_Bytes);
        } else if (_Bytes != 0u) {
            _Ptr = @new(_Bytes);
        } else {
            _Ptr = null;
        }

        return (std.zm*)_Ptr;
    }

    internal static unsafe std.zo* AllocateNodes(std.zw* a, uint _Count)
    {
        // 97612893 times 44 is 4294967292; one more would exceed 32 bits.
        if (_Count > 97612893u) {
            _Xlength_error();
        }

        uint _Bytes = _Count * 44u;

        void* _Ptr;
        if (_Bytes >= 4096u) {
            _Ptr = AllocateLargeBlock(_Bytes);
        } else if (_Bytes != 0u) {
            _Ptr = @new(_Bytes);
        } else {
            _Ptr = null;
        }

        return (std.zo*)_Ptr;
    }

    internal static unsafe std.po* AllocateNodes(std.pz* a, uint _Count)
    {
        // 89478485 times 48 is 4294967280, the largest count that fits.
        if (_Count > 89478485u) {
            _Xlength_error();
        }

        uint _Bytes = _Count * 48u;

        void* _Ptr;
        if (_Bytes >= 4096u) {
            _Ptr = AllocateLargeBlock(_Bytes);
        } else if (_Bytes != 0u) {
            _Ptr = @new(_Bytes);
        } else {
            _Ptr = null;
        }

        return (std.po*)_Ptr;
    }

    internal static unsafe void ReleaseNodeList(std.ql* a)
    {
        FreeNodeBlock((std.qd*)a);
    }

    /// <summary>Разрушает карту, освобождая выделенные узлы</summary>
    internal static unsafe void ReleaseNodeMap(std.aap* a)
    {
        FreeNodeBlock((std.aaa*)a);
    }

    internal static unsafe void DestroyTrivial(std.aab* a)
    {
    }

    internal static unsafe void DestroyTrivial(std.aad* a)
    {
    }

    internal static unsafe void DestroyTrivial(std.aaf* a)
    {
    }

    internal static unsafe void DestroyTrivial(std.aah* a)
    {
    }

    internal static unsafe void DestroyTrivial(std.aaj* a)
    {
    }

    internal static unsafe void DestroyTrivial(std.aan* a)
    {
    }

    internal static unsafe void FreeNodeBlock(std.qd* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            // The size passed to delete must match the allocation, which here is one 48-byte node.
            delete((void*)_Capacity, 48u);
        }
    }

    internal static unsafe void FreeNodeBlock(std.aaa* a)
    {
        uint _Capacity = (uint)(*(int*)((nint)a + 4));
        if (_Capacity != 0u) {
            // One 44-byte node, the same size as std.zo nodes.
            delete((void*)_Capacity, 44u);
        }
    }

    /// <summary>Выделяет память для содержимого и настройка</summary>
    internal static unsafe void BuyVatDataStorage(std.te* a, uint _Newcapacity)
    {
        Protocol.CashRegisterVatData* _Ptr;

        // Sets first and last to the new block and end to capacity past it, so any previous
        // storage must already be released. A capacity of 3 puts end 312 bytes after the start.
        _Ptr = AllocateVatData((std.tn*)a, _Newcapacity);
        *(int*)a = (int)_Ptr;
        *(int*)((nint)a + 4) = (int)_Ptr;
        *(int*)((nint)a + 8) = (int)((int)_Newcapacity * 104 + (nint)_Ptr);
        return;
    }

    /// <summary>Выделяет память для содержимого и настройка</summary>
    internal static unsafe void BuySupportedCommandStorage(std.tg* a, uint _Newcapacity)
    {
        Protocol.SupportedCommand* _Ptr;

        // With 64-byte elements, a capacity of 4 puts end 256 bytes after the start.
        _Ptr = AllocateCommands((std.to*)a, _Newcapacity);
        *(int*)a = (int)_Ptr;
        *(int*)((nint)a + 4) = (int)_Ptr;
        *(int*)((nint)a + 8) = (int)((int)_Newcapacity * 64 + (nint)_Ptr);
        return;
    }

    /// <summary>
    /// Grows capacity by half, but never below _Newsize and never above 67108863, the most 64-byte
    /// elements 32 bits can address. Old 10 and new 12 give 15; old 10 and new 20 give 20.
    /// </summary>
    internal static unsafe uint CalculateGrowth(std.tg* a, uint _Newsize)
    {
        uint _Oldcapacity = (uint)(*(int*)((nint)a + 8) - *(int*)a >> 6);

        uint _Geometric;
        uint _Delta = _Oldcapacity >> 1;
        // Compares before adding so the sum cannot wrap: an old capacity of 50000000 returns
        // 67108863 directly.
        if (_Oldcapacity > 67108863u - _Delta) {
            return 67108863u;
        }

        _Geometric = _Delta + _Oldcapacity;
        if (_Geometric < _Newsize) {
            return _Newsize;
        }

        return _Geometric;
    }

    /// <summary>выделяет память для содержимого и настройка</summary>
    internal static unsafe void BuyTaxItemStorage(std.th* a, uint _Newcapacity)
    {
        Protocol.FiscalRegisterTaxItem* _Ptr;

        // A capacity of 2 puts end 144 bytes after the start.
        _Ptr = AllocateTaxItems((std.tp*)a, _Newcapacity);
        *(int*)a = (int)_Ptr;
        *(int*)((nint)a + 4) = (int)_Ptr;
        *(int*)((nint)a + 8) = (int)((int)_Newcapacity * 72 + (nint)_Ptr);
        return;
    }

    internal static unsafe Protocol.SupportedCommand* AllocateCommands(std.to* a, uint _Count)
    {
        // 67108863 times 64 is 4294967232; a larger count would wrap the byte size.
        if (_Count > 67108863u) {
            _Xlength_error();
        }

        uint _Bytes = _Count * 64u;

        void* _Ptr;
        if (_Bytes >= 4096u) {
            _Ptr = AllocateLargeBlock(_Bytes);
        } else if (_Bytes != 0u) {
            _Ptr = @new(_Bytes);
        } else {
            _Ptr = null;
        }

        return (Protocol.SupportedCommand*)_Ptr;
    }

    /// <summary>Назначает содержимое/move</summary>
    internal static unsafe void MoveConstructHolder(std.om* a, std.zs* _Right)
    {
        int _Tmp;

        uint _Right_cap = (uint)(*(int*)_Right);
        // A non-null pointer is shifted by 56 bytes; null stays null instead of becoming 56.
        if (_Right_cap != 0u) {
            _Tmp = (int)_Right_cap + 56;
        } else {
            _Tmp = 0;
        }

        *(int*)a = _Tmp;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>Назначает содержимое/move</summary>
    internal static unsafe void MoveConstructHolder(std.om* a, std.zq* _Right)
    {
        int _Tmp;

        uint _Right_cap = (uint)(*(int*)_Right);
        if (_Right_cap != 0u) {
            _Tmp = (int)_Right_cap + 56;
        } else {
            _Tmp = 0;
        }

        *(int*)a = _Tmp;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>Развертывает дерево, освобождая поддеревья корней</summary>
    internal static unsafe void EraseTree(
        std.zl* a,
        std.zu* _Al,
        std.zk* _Rootnode)
    {
        // Recurses only into the right child at offset 8 and walks left through offset 0 in the
        // loop. Stack depth therefore follows right branches, and the walk stops at the sentinel,
        // whose byte 13 is set.
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                EraseTree(a, _Al, (std.zk*)*(int*)((nint)_Rootnode + 8));

                std.zk* _Next = _Rootnode;
                // The left link is read before the node is freed.
                _Rootnode = (std.zk*)*(int*)_Rootnode;

                delete((void*)_Next, 24u);
            } while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }

    /// <summary>Развертывает дерево, освобождая поддеревья корней</summary>
    internal static unsafe void EraseTree(
        std.zn* a,
        std.zv* _Al,
        std.zm* _Rootnode)
    {
        // Same traversal as the 24-byte version; each node goes to DestroyBstrNode instead of a
        // plain delete.
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                EraseTree(a, _Al, (std.zm*)*(int*)((nint)_Rootnode + 8));

                std.zm* _Next = _Rootnode;
                _Rootnode = (std.zm*)*(int*)_Rootnode;

                DestroyBstrNode(_Al, _Next);
            } while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }

    internal static unsafe void EraseTree(
        std.zp* a,
        std.zw* _Al,
        std.zo* _Rootnode)
    {
        // Same traversal, stopping at the sentinel whose byte 13 is set.
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                EraseTree(a, _Al, (std.zo*)*(int*)((nint)_Rootnode + 8));

                std.zo* _Next = _Rootnode;
                _Rootnode = (std.zo*)*(int*)_Rootnode;

                DestroyZoNode(_Al, _Next);
            } while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }

    /// <summary>Развертывает дерево, освобождая поддеревья корней</summary>
    internal static unsafe void EraseTree(
        std.pp* a,
        std.pz* _Al,
        std.po* _Rootnode)
    {
        // Same traversal; the next left node is read before the current node is destroyed.
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                EraseTree(a, _Al, (std.po*)*(int*)((nint)_Rootnode + 8));

                std.po* _Next = _Rootnode;
                _Rootnode = (std.po*)*(int*)_Rootnode;

                DestroyPfNode(_Al, _Next);
            } while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// Same three cases as AssignVatDataRange, with 100-byte elements.
    /// </summary>
    internal static unsafe void AssignRequiredParameterRange(std.tk* a, Protocol.RequiredParameter* _First, uint _Newsize)
    {
        Protocol.RequiredParameter* _Mid;
        int _Start = *(int*)a;
        var _Capacity = (uint)((*(int*)((nint)a + 8) - _Start) / 100);
        if (_Newsize > _Capacity) {
            ClearAndReserveRequiredParameters(a, _Newsize);
            *(int*)((nint)a + 4) = CopyConstructRequiredParameterRange(_First, _Newsize, *(int*)a, (std.tm*)a);
            return;
        }

        Protocol.RequiredParameter* _Dest;
        Protocol.RequiredParameter* _Mid0;
        uint _Count;
        Protocol.RequiredParameter* _Dest0;
        Protocol.RequiredParameter* _Dest_ptr;
        Protocol.RequiredParameter* _Mid_ptr;
        uint _Unused;
        int _Oldsize = *(int*)((nint)a + 4);
        _Unused = (uint)((_Oldsize - _Start) / 100);
        if (_Newsize > _Unused) {
            _Dest = (Protocol.RequiredParameter*)_Start;
            if ((nint)_Dest != _Oldsize) {
                do {
                    AssignRequiredParameter(_Dest, _First);

                    _Dest = (Protocol.RequiredParameter*)((nint)_Dest + 100);
                    _First = (Protocol.RequiredParameter*)((nint)_First + 100);
                } while ((nint)_Dest != (nint)(nuint)(uint)(*(int*)((nint)a + 4)));
            }

            *(int*)((nint)a + 4) = CopyConstructRequiredParameterRange(_First, _Newsize - _Unused,
            *(int*)((nint)a + 4), (std.tm*)a);
            return;
        }

        // With _Newsize 2 the new end is _Start plus 200 bytes.
        _Dest_ptr = (Protocol.RequiredParameter*)((int)(_Newsize * 100u) + _Start);
        _Mid = (Protocol.RequiredParameter*)_Start;
        _Count = _Newsize;
        _Mid_ptr = _First;
        if (_Newsize != 0u) {
            do {
                AssignRequiredParameter(_Mid, _Mid_ptr);

                _Mid = (Protocol.RequiredParameter*)((nint)_Mid + 100);
                _Mid_ptr = (Protocol.RequiredParameter*)((nint)_Mid_ptr + 100);
                _Count = _Count - 1u;
            } while (_Count != 0u);
        }

        _Dest0 = (Protocol.RequiredParameter*)*(int*)((nint)a + 4);
        _Mid0 = _Dest_ptr;
        if ((nint)_Dest_ptr != (nint)_Dest0) {
            do {
                DestroyRequiredParameter(_Mid0);

                _Mid0 = (Protocol.RequiredParameter*)((nint)_Mid0 + 100);
            } while ((nint)_Mid0 != (nint)_Dest0);
        }

        *(int*)((nint)a + 4) = (int)_Dest_ptr;
    }
}
