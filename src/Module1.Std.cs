internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the text of _Right into a, and reuses the buffer of a when its capacity is large
    /// enough. A string record is 24 bytes long, with the size at 16 and the capacity at 20. While
    /// the capacity is below 16, the text sits inline in the first 16 bytes; otherwise the first
    /// word points to a heap block. Assigning a record to itself leaves it untouched.
    /// </summary>
    internal static void AssignString(std.at* a, std.at* _Right)
    {
        if (a == _Right) {
            return;
        }

        uint _Size = *(uint*)((nint)_Right + 16);
        byte* _Text = *(uint*)((nint)_Right + 20) < 16u ? (byte*)_Right : (byte*)*(int*)_Right;
        // A longer text frees the block of a and buys one of (size | 15) + 1 bytes, so a 20-byte
        // text gets capacity 31 and a 32-byte block. egi first resets a to the empty inline form.
        if (_Size > *(uint*)((nint)a + 20)) {
            egi(a);
            *(int*)a = (int)@new((_Size | 15u) + 1u);
            *(uint*)((nint)a + 20) = _Size | 15u;
        }

        byte* _Ptr = *(uint*)((nint)a + 20) < 16u ? (byte*)a : (byte*)*(int*)a;
        // Copies size + 1 bytes so that the terminating zero at _Text[size] comes along; the size
        // word is written after the copy.
        System.Buffer.MemoryCopy(_Text, _Ptr, _Size + 1u, _Size + 1u);
        *(uint*)((nint)a + 16) = _Size;
    }

    /// <summary>
    /// Empties a string record. A heap block (capacity 16 or more) is freed with its capacity + 1
    /// bytes, then the record takes the empty inline form: size 0, capacity 15 and a zero first
    /// byte. A second call on the same record frees nothing.
    /// </summary>
    internal static void egi(std.at* a)
    {
        if (*(uint*)((nint)a + 20) >= 16u) {
            delete((void*)*(int*)a, *(uint*)((nint)a + 20) + 1u);
        }

        *(uint*)((nint)a + 16) = 0u;
        *(uint*)((nint)a + 20) = 15u;
        *(byte*)a = 0;
    }

    /// <summary>
    /// Moves _Right into a by copying the 24 raw bytes, so a heap pointer changes owner and the
    /// text is not copied. _Right is then reset to empty without freeing anything. Whatever a held
    /// before is overwritten, not released.
    /// </summary>
    internal static void egn(std.at* a, std.at* _Right)
    {
        System.Buffer.MemoryCopy(_Right, a, 24, 24);
        *(uint*)((nint)_Right + 16) = 0u;
        *(uint*)((nint)_Right + 20) = 15u;
        *(byte*)_Right = 0;
    }

    /// <summary>
    /// Compares two texts byte by byte as unsigned values and returns -1, 0 or 1. When one text is
    /// a prefix of the other, the shorter is less: "ab" against "abc" matches two bytes and gets -1
    /// from the size test.
    /// </summary>
    internal static int emv(std.at* a, std.at* _Right)
    {
        uint _Left_size = *(uint*)((nint)a + 16);
        uint _Right_size = *(uint*)((nint)_Right + 16);
        byte* _Left_text = *(uint*)((nint)a + 20) < 16u ? (byte*)a : (byte*)*(int*)a;
        byte* _Right_text = *(uint*)((nint)_Right + 20) < 16u ? (byte*)_Right : (byte*)*(int*)_Right;
        for (uint _Index = 0u; _Index < _Left_size && _Index < _Right_size; _Index++) {
            if (_Left_text[_Index] != _Right_text[_Index]) {
                return _Left_text[_Index] < _Right_text[_Index] ? -1 : 1;
            }
        }

        return _Left_size < _Right_size ? -1 : _Left_size > _Right_size ? 1 : 0;
    }

    /// <summary>
    /// Builds a string record in raw memory at a. The record is first set to the empty inline form,
    /// so AssignString sees a valid target whose capacity of 15 makes any text longer than 15 bytes
    /// buy a new block.
    /// </summary>
    internal static void CopyConstructString(int a, std.at* _Right)
    {
        *(uint*)(a + 16) = 0u;
        *(uint*)(a + 20) = 15u;
        *(byte*)a = 0;
        AssignString((std.at*)a, _Right);
    }

    /// <summary>
    /// Copy-builds a 64-byte command record: the int at 0, the strings at 4 and 28, and a parameter
    /// vector with begin, end and capacity words at 52, 56 and 60. The vector is zeroed first so it
    /// starts empty. Its element count is its byte span divided by the 100-byte parameter size.
    /// </summary>
    internal static void CopyConstructSupportedCommand(int a, Protocol.SupportedCommand* _Right)
    {
        *(int*)a = *(int*)_Right;
        CopyConstructString(a + 4, (std.at*)((nint)_Right + 4));
        CopyConstructString(a + 28, (std.at*)((nint)_Right + 28));
        *(int*)(a + 52) = 0;
        *(int*)(a + 56) = 0;
        *(int*)(a + 60) = 0;
        int _First = *(int*)((nint)_Right + 52);
        AssignRequiredParameterRange((std.tk*)(a + 52), (Protocol.RequiredParameter*)_First, (uint)((*(int*)((nint)_Right + 56) - _First) / 100));
    }

    /// <summary>
    /// Copy-builds a 56-byte payment-type record: the ints at 0 and 52 are copied as they are, and
    /// the strings at 4 and 28 are copied in depth.
    /// </summary>
    internal static void CopyConstructPaymentTypeInfo(int a, Protocol.FiscalRegisterPaymentTypeInfo* _Right)
    {
        *(int*)a = *(int*)_Right;
        CopyConstructString(a + 4, (std.at*)((nint)_Right + 4));
        CopyConstructString(a + 28, (std.at*)((nint)_Right + 28));
        *(int*)(a + 52) = *(int*)((nint)_Right + 52);
    }

    /// <summary>
    /// Destroys the parts in the reverse of their build order: first the parameter vector, then the
    /// strings at 28 and 4.
    /// </summary>
    internal static void DestroySupportedCommand(Protocol.SupportedCommand* a)
    {
        ReleaseRequiredParameterVector((std.tk*)((nint)a + 52));
        egi((std.at*)((nint)a + 28));
        egi((std.at*)((nint)a + 4));
    }

    /// <summary>
    /// Frees the four strings of a 100-byte parameter; the int at 0 owns nothing.
    /// </summary>
    internal static void DestroyRequiredParameter(Protocol.RequiredParameter* a)
    {
        egi((std.at*)((nint)a + 76));
        egi((std.at*)((nint)a + 52));
        egi((std.at*)((nint)a + 28));
        egi((std.at*)((nint)a + 4));
    }

    /// <summary>
    /// Frees the strings at 40 and 8; _Flags is not read.
    /// </summary>
    internal static void DestroyTaxItem(Protocol.FiscalRegisterTaxItem* a, uint _Flags)
    {
        egi((std.at*)((nint)a + 40));
        egi((std.at*)((nint)a + 8));
    }

    /// <summary>
    /// A VAT record starts with a tax item, and its later fields (bytes and doubles from 72 on) own
    /// nothing, so destroying that tax item is enough.
    /// </summary>
    internal static void DestroyVatData(Protocol.CashRegisterVatData* a, uint _Flags)
    {
        DestroyTaxItem((Protocol.FiscalRegisterTaxItem*)a, 0u);
    }

    internal static void DestroyPaymentTypeInfo(Protocol.FiscalRegisterPaymentTypeInfo* a, uint _Flags)
    {
        egi((std.at*)((nint)a + 28));
        egi((std.at*)((nint)a + 4));
    }

    /// <summary>
    /// Empties the vector and gives it room for at least _Newsize records of 104 bytes; all current
    /// contents are dropped. 41297762 is the largest count whose size in bytes fits in 32 bits. The
    /// old capacity grows by half, is capped at that limit, and is raised to _Newsize if that is
    /// larger: capacity 10 with _Newsize 12 gives 15, and with _Newsize 20 gives 20.
    /// </summary>
    internal static void ClearAndReserveVatData(std.te* a, uint _Newsize)
    {
        if (_Newsize > 41297762u) {
            _Xlength_error();
        }

        uint _Oldcapacity = (uint)((*(int*)((nint)a + 8) - *(int*)a) / 104);
        uint _Newcapacity = _Oldcapacity > 41297762u - (_Oldcapacity >> 1) ? 41297762u : _Oldcapacity + (_Oldcapacity >> 1);
        ReleaseVatDataVector(a);
        BuyVatDataStorage(a, _Newcapacity < _Newsize ? _Newsize : _Newcapacity);
    }

    /// <summary>
    /// The same clear-and-reserve for 64-byte command records, with a limit of 67108863;
    /// CalculateGrowth picks the new capacity.
    /// </summary>
    internal static void ClearAndReserveSupportedCommands(std.tg* a, uint _Newsize)
    {
        if (_Newsize > 67108863u) {
            _Xlength_error();
        }

        uint _Newcapacity = CalculateGrowth(a, _Newsize);
        ReleaseSupportedCommandVector(a);
        BuySupportedCommandStorage(a, _Newcapacity);
    }

    /// <summary>
    /// The same as ClearAndReserveVatData for 72-byte tax items, with a limit of 59652323: capacity
    /// 4 with _Newsize 5 gives 6.
    /// </summary>
    internal static void ClearAndReserveTaxItems(std.th* a, uint _Newsize)
    {
        if (_Newsize > 59652323u) {
            _Xlength_error();
        }

        uint _Oldcapacity = (uint)((*(int*)((nint)a + 8) - *(int*)a) / 72);
        uint _Newcapacity = _Oldcapacity > 59652323u - (_Oldcapacity >> 1) ? 59652323u : _Oldcapacity + (_Oldcapacity >> 1);
        ReleaseTaxItemVector(a);
        BuyTaxItemStorage(a, _Newcapacity < _Newsize ? _Newsize : _Newcapacity);
    }

    /// <summary>
    /// Clear-and-reserve for 100-byte parameters that buys the block itself. The vector ends up
    /// empty, with begin and end at the new block and the capacity end _Bytes further on.
    /// </summary>
    internal static void ClearAndReserveRequiredParameters(std.tk* a, uint _Newsize)
    {
        if (_Newsize > 42949672u) {
            _Xlength_error();
        }

        uint _Newcapacity = CalculateTkGrowth(a, _Newsize);
        ReleaseRequiredParameterVector(a);
        uint _Bytes = _Newcapacity * 100u;
        // Blocks of 4096 bytes or more go through AllocateLargeBlock and smaller ones through
        // @new; every allocator in this class splits requests the same way.
        int _Ptr = (int)(_Bytes >= 4096u ? AllocateLargeBlock(_Bytes) : @new(_Bytes));
        *(int*)a = _Ptr;
        *(int*)((nint)a + 4) = _Ptr;
        *(int*)((nint)a + 8) = _Ptr + (int)_Bytes;
    }

    /// <summary>
    /// Copy-builds _Count VAT records of 104 bytes at _Dest and returns the address just past the
    /// last one. The first 72 bytes of each record are built as a tax item. Then the byte at 72,
    /// the double at 80, the byte at 88 and the double at 96 are copied.
    /// </summary>
    internal static int CopyConstructVatDataRange(Protocol.CashRegisterVatData* _First, uint _Count, int _Dest, std.tn* _Al)
    {
        for (; _Count != 0u; _Count--) {
            CopyConstructTaxItemRange((Protocol.FiscalRegisterTaxItem*)_First, 1u, _Dest, (std.tp*)_Al);
            *(byte*)(_Dest + 72) = *(byte*)((nint)_First + 72);
            *(double*)(_Dest + 80) = *(double*)((nint)_First + 80);
            *(byte*)(_Dest + 88) = *(byte*)((nint)_First + 88);
            *(double*)(_Dest + 96) = *(double*)((nint)_First + 96);
            _Dest += 104;
            _First = (Protocol.CashRegisterVatData*)((nint)_First + 104);
        }

        return _Dest;
    }

    /// <summary>
    /// Copy-builds _Count command records 64 bytes apart and returns the end address; _Al is not
    /// used.
    /// </summary>
    internal static int CopyConstructSupportedCommandRange(Protocol.SupportedCommand* _First, uint _Count, int _Dest, std.to* _Al)
    {
        for (; _Count != 0u; _Count--) {
            CopyConstructSupportedCommand(_Dest, _First);
            _Dest += 64;
            _First = (Protocol.SupportedCommand*)((nint)_First + 64);
        }

        return _Dest;
    }

    /// <summary>
    /// Copy-builds 72-byte tax items field by field: the int at 0, the strings at 8 and 40, the
    /// double at 32, and the bytes at 64 and 65. Bytes 4 to 7 and 66 to 71 stay as they were.
    /// Returns the end of the built range.
    /// </summary>
    internal static int CopyConstructTaxItemRange(Protocol.FiscalRegisterTaxItem* _First, uint _Count, int _Dest, std.tp* _Al)
    {
        for (; _Count != 0u; _Count--) {
            *(int*)_Dest = *(int*)_First;
            CopyConstructString(_Dest + 8, (std.at*)((nint)_First + 8));
            *(double*)(_Dest + 32) = *(double*)((nint)_First + 32);
            CopyConstructString(_Dest + 40, (std.at*)((nint)_First + 40));
            *(byte*)(_Dest + 64) = *(byte*)((nint)_First + 64);
            *(byte*)(_Dest + 65) = *(byte*)((nint)_First + 65);
            _Dest += 72;
            _First = (Protocol.FiscalRegisterTaxItem*)((nint)_First + 72);
        }

        return _Dest;
    }

    /// <summary>
    /// Copy-builds 100-byte parameters: the int at 0 and deep copies of the strings at 4, 28, 52
    /// and 76. Returns the end of the built range.
    /// </summary>
    internal static int CopyConstructRequiredParameterRange(Protocol.RequiredParameter* _First, uint _Count, int _Dest, std.tm* _Al)
    {
        for (; _Count != 0u; _Count--) {
            *(int*)_Dest = *(int*)_First;
            CopyConstructString(_Dest + 4, (std.at*)((nint)_First + 4));
            CopyConstructString(_Dest + 28, (std.at*)((nint)_First + 28));
            CopyConstructString(_Dest + 52, (std.at*)((nint)_First + 52));
            CopyConstructString(_Dest + 76, (std.at*)((nint)_First + 76));
            _Dest += 100;
            _First = (Protocol.RequiredParameter*)((nint)_First + 100);
        }

        return _Dest;
    }

    /// <summary>
    /// Returns raw, unbuilt storage for _Count VAT records. A count of zero gives null, and counts
    /// above 41297762 throw before the multiplication could overflow.
    /// </summary>
    internal static Protocol.CashRegisterVatData* AllocateVatData(std.tn* a, uint _Count)
    {
        if (_Count > 41297762u) {
            _Xlength_error();
        }

        uint _Bytes = _Count * 104u;
        return (Protocol.CashRegisterVatData*)(_Bytes >= 4096u ? AllocateLargeBlock(_Bytes) : _Bytes != 0u ? @new(_Bytes) : null);
    }

    /// <summary>
    /// The same for 72-byte tax items, with a limit of 59652323.
    /// </summary>
    internal static Protocol.FiscalRegisterTaxItem* AllocateTaxItems(std.tp* a, uint _Count)
    {
        if (_Count > 59652323u) {
            _Xlength_error();
        }

        uint _Bytes = _Count * 72u;
        return (Protocol.FiscalRegisterTaxItem*)(_Bytes >= 4096u ? AllocateLargeBlock(_Bytes) : _Bytes != 0u ? @new(_Bytes) : null);
    }

    /// <summary>
    /// Destroys each record from begin to the end word at 4, in 104-byte steps, then frees the
    /// block. Slots between end and the capacity end were never built, so they are not touched.
    /// </summary>
    internal static void ReleaseVatDataVector(std.te* a)
    {
        for (int _Ptr = *(int*)a; _Ptr != *(int*)((nint)a + 4); _Ptr += 104) {
            DestroyVatData((Protocol.CashRegisterVatData*)_Ptr, 0u);
        }

        FreeVectorStorage((int*)a);
    }

    /// <summary>
    /// Destroys the commands through DestroySupportedCommands, then frees the block and zeroes the
    /// three words.
    /// </summary>
    internal static void ReleaseSupportedCommandVector(std.tg* a)
    {
        DestroySupportedCommands((std.aax*)a);
        FreeVectorStorage((int*)a);
    }

    /// <summary>
    /// The same walk as ReleaseVatDataVector, in 72-byte steps.
    /// </summary>
    internal static void ReleaseTaxItemVector(std.th* a)
    {
        for (int _Ptr = *(int*)a; _Ptr != *(int*)((nint)a + 4); _Ptr += 72) {
            DestroyTaxItem((Protocol.FiscalRegisterTaxItem*)_Ptr, 0u);
        }

        FreeVectorStorage((int*)a);
    }

    /// <summary>
    /// Destroys the payment-type records through DestroyPaymentTypes, then frees the block and
    /// zeroes the three words.
    /// </summary>
    internal static void ReleasePaymentTypeVector(std.ti* a)
    {
        DestroyPaymentTypes((std.abi*)a);
        FreeVectorStorage((int*)a);
    }

    /// <summary>
    /// Walks the 100-byte parameters from begin to end and frees their strings, then frees the
    /// block.
    /// </summary>
    internal static void ReleaseRequiredParameterVector(std.tk* a)
    {
        for (int _Ptr = *(int*)a; _Ptr != *(int*)((nint)a + 4); _Ptr += 100) {
            DestroyRequiredParameter((Protocol.RequiredParameter*)_Ptr);
        }

        FreeVectorStorage((int*)a);
    }

    /// <summary>
    /// Walks the 24-byte string records from begin to end and frees each heap text, then frees the
    /// block.
    /// </summary>
    internal static void ReleaseStringVector(std.fc* a)
    {
        for (int _Ptr = *(int*)a; _Ptr != *(int*)((nint)a + 4); _Ptr += 24) {
            egi((std.at*)_Ptr);
        }

        FreeVectorStorage((int*)a);
    }

    /// <summary>
    /// Frees the block at the begin word and zeroes begin, end and capacity end. This leaves an
    /// empty vector that can be refilled or released again.
    /// </summary>
    internal static void FreeVectorStorage(int* a)
    {
        delete((void*)*a);
        *a = 0;
        *(a + 1) = 0;
        *(a + 2) = 0;
    }

    /// <summary>
    /// Inserts a copy of _Val at address _Whereptr of a full string vector by moving it to a larger
    /// block. Size and capacity are byte spans divided by 24. The new capacity is the old one grown
    /// by half, capped at 178956970, and at least the size + 1: capacity 0 gives 1, 1 gives 2, and
    /// 4 gives 6. The new element is built before the old block is freed, so _Val may point into
    /// the vector. Returns the new element.
    /// </summary>
    internal static std.at* EmplaceReallocateString(std.fc* a, uint _Whereptr, std.at* _Val)
    {
        uint _Oldsize = (uint)((*(int*)((nint)a + 4) - *(int*)a) / 24);
        if (_Oldsize == 178956970u) {
            _Xlength_error();
        }

        uint _Oldcapacity = (uint)((*(int*)((nint)a + 8) - *(int*)a) / 24);
        uint _Newcapacity = _Oldcapacity > 178956970u - (_Oldcapacity >> 1) ? 178956970u : _Oldcapacity + (_Oldcapacity >> 1);
        _Newcapacity = _Newcapacity <= _Oldsize ? _Oldsize + 1u : _Newcapacity;
        int _Newvec = (int)(_Newcapacity * 24u >= 4096u ? AllocateLargeBlock(_Newcapacity * 24u) : @new(_Newcapacity * 24u));
        // _Constructed keeps the same byte distance from the block start that _Whereptr had in the
        // old block.
        int _Constructed = _Newvec + (int)_Whereptr - *(int*)a;
        CopyConstructString(_Constructed, _Val);
        RelocateRecords((int*)a, _Whereptr, _Newvec, _Constructed + 24, _Newcapacity * 24u);
        return (std.at*)_Constructed;
    }

    /// <summary>
    /// The same reallocating insert for 64-byte commands. The size is the byte span shifted right
    /// by 6, and CalculateGrowth picks the new capacity.
    /// </summary>
    internal static Protocol.SupportedCommand* EmplaceReallocateSupportedCommand(std.tg* a, uint _Whereptr, Protocol.SupportedCommand* _Val)
    {
        uint _Oldsize = (uint)(*(int*)((nint)a + 4) - *(int*)a >> 6);
        if (_Oldsize == 67108863u) {
            _Xlength_error();
        }

        uint _Newcapacity = CalculateGrowth(a, _Oldsize + 1u);
        int _Newvec = (int)AllocateCommands((std.to*)a, _Newcapacity);
        int _Constructed = _Newvec + (int)_Whereptr - *(int*)a;
        CopyConstructSupportedCommand(_Constructed, _Val);
        RelocateRecords((int*)a, _Whereptr, _Newvec, _Constructed + 64, _Newcapacity * 64u);
        return (Protocol.SupportedCommand*)_Constructed;
    }

    /// <summary>
    /// The same reallocating insert for 56-byte payment-type records, with a limit of 76695844.
    /// </summary>
    internal static Protocol.FiscalRegisterPaymentTypeInfo* EmplaceReallocatePaymentTypeInfo(std.ti* a, uint _Whereptr, Protocol.FiscalRegisterPaymentTypeInfo* _Val)
    {
        uint _Oldsize = (uint)((*(int*)((nint)a + 4) - *(int*)a) / 56);
        if (_Oldsize == 76695844u) {
            _Xlength_error();
        }

        uint _Newcapacity = CalculatePaymentTypeGrowth(a, _Oldsize + 1u);
        int _Newvec = (int)AllocatePaymentTypes((std.tq*)a, _Newcapacity);
        int _Constructed = _Newvec + (int)_Whereptr - *(int*)a;
        CopyConstructPaymentTypeInfo(_Constructed, _Val);
        RelocateRecords((int*)a, _Whereptr, _Newvec, _Constructed + 56, _Newcapacity * 56u);
        return (Protocol.FiscalRegisterPaymentTypeInfo*)_Constructed;
    }

    /// <summary>
    /// Moves the old records into the new block on both sides of the element already built there,
    /// then frees the old block. The records are moved by raw byte copy, so their heap texts change
    /// owner and nothing is destroyed. With three strings and _Whereptr at the second one, 24 bytes
    /// go to the front, 48 go after the new record, and end becomes _Newvec + 96.
    /// </summary>
    internal static void RelocateRecords(int* a, uint _Whereptr, int _Newvec, int _Aftervec, uint _Newbytes)
    {
        uint _Before = _Whereptr - (uint)*a;
        uint _After = (uint)*(a + 1) - _Whereptr;
        System.Buffer.MemoryCopy((void*)*a, (void*)_Newvec, _Before, _Before);
        System.Buffer.MemoryCopy((void*)_Whereptr, (void*)_Aftervec, _After, _After);
        delete((void*)*a);
        *a = _Newvec;
        *(a + 1) = _Aftervec + (int)_After;
        *(a + 2) = _Newvec + (int)_Newbytes;
    }

    /// <summary>
    /// Frees a whole tree. The first word of a points to the head node, and the word at 4 of the
    /// head holds the root. EraseTree frees the nodes from the root down, then the 24-byte head is
    /// freed.
    /// </summary>
    internal static void FreeTree(std.zl* a, std.zu* _Al)
    {
        std.zk* _Head = (std.zk*)*(int*)a;
        EraseTree(a, _Al, (std.zk*)*(int*)((nint)_Head + 4));
        delete(_Head, 24u);
    }

    /// <summary>
    /// The same for this tree type, also with a 24-byte head.
    /// </summary>
    internal static void FreeTree(std.zn* a, std.zv* _Al)
    {
        std.zm* _Head = (std.zm*)*(int*)a;
        EraseTree(a, _Al, (std.zm*)*(int*)((nint)_Head + 4));
        delete(_Head, 24u);
    }

    /// <summary>
    /// The same, with a 48-byte head.
    /// </summary>
    internal static void FreeTree(std.pp* a, std.pz* _Al)
    {
        std.po* _Head = (std.po*)*(int*)a;
        EraseTree(a, _Al, (std.po*)*(int*)((nint)_Head + 4));
        delete(_Head, 48u);
    }

    /// <summary>
    /// The same, with the 32-byte head that BuyHeadNode builds; EraseAclTree frees the nodes.
    /// </summary>
    internal static void FreeTree(std.acm* a, std.acq* _Al)
    {
        std.acl* _Head = (std.acl*)*(int*)a;
        EraseAclTree(a, _Al, (std.acl*)*(int*)((nint)_Head + 4));
        delete(_Head, 32u);
    }

    /// <summary>
    /// Buys the 32-byte head of an empty tree: its three link words point to the head itself, and
    /// bytes 12 and 13 are set to 1.
    /// </summary>
    internal static std.acl* BuyHeadNode(std.acq* _Al)
    {
        std.acl* _Pnode = (std.acl*)@new(32u);
        *(int*)_Pnode = (int)_Pnode;
        *(int*)((nint)_Pnode + 4) = (int)_Pnode;
        *(int*)((nint)_Pnode + 8) = (int)_Pnode;
        *(sbyte*)((nint)_Pnode + 12) = 1;
        *(sbyte*)((nint)_Pnode + 13) = 1;
        return _Pnode;
    }

    /// <summary>
    /// Frees the string at 16 of a 44-byte node, then frees the node.
    /// </summary>
    internal static void DestroyZoNode(std.zw* _Al, std.zo* _Ptr)
    {
        egi((std.at*)((nint)_Ptr + 16));
        delete(_Ptr, 44u);
    }

    /// <summary>
    /// Frees the string that starts the record; _Flags is not read.
    /// </summary>
    internal static void DestroyPf(std.pf* a, uint _Flags)
    {
        egi((std.at*)a);
    }

    /// <summary>
    /// Casts the raw address and the allocator word to typed pointers and calls the typed overload,
    /// which takes them in the other order.
    /// </summary>
    internal static void DestroyPfNode(uint _Ptr, int _Al)
    {
        DestroyPfNode((std.pz*)_Al, (std.po*)_Ptr);
    }

    /// <summary>
    /// Swaps two 504-byte cheque-sale records 4 bytes at a time, 126 words in all. The raw swap
    /// also swaps the ownership of every heap block they point to, so nothing is allocated or
    /// freed.
    /// </summary>
    internal static void gbf(Protocol.ChequeSale* _Left, Protocol.ChequeSale* _Right)
    {
        for (int _Offset = 0; _Offset < 504; _Offset += 4) {
            int _Tmp = *(int*)((nint)_Left + _Offset);
            *(int*)((nint)_Left + _Offset) = *(int*)((nint)_Right + _Offset);
            *(int*)((nint)_Right + _Offset) = _Tmp;
        }
    }

    /// <summary>
    /// Frees the strings at 24 and 0.
    /// </summary>
    internal static void DestroyNr(Wrappers.nq.nr* a)
    {
        egi((std.at*)((nint)a + 24));
        egi((std.at*)a);
    }

    /// <summary>
    /// Frees seven string records, at 144, 120, 96, 72, 48, 24 and 0, in that order.
    /// </summary>
    internal static void DestroySettings(SparkDriverSettings* a)
    {
        for (int _Offset = 144; _Offset >= 0; _Offset -= 24) {
            egi((std.at*)((nint)a + _Offset));
        }
    }

    /// <summary>
    /// Fills a 12-byte shared-text record. The text at 0 is a new SysAllocString copy of s when
    /// _Copy is set, and s itself otherwise. The word at 4 is zero and the reference count at 8 is
    /// 1.
    /// </summary>
    internal static _bstr_t.Data_t* InitBstrData(_bstr_t.Data_t* a, char* s, bool _Copy)
    {
        *(int*)a = (int)(_Copy ? SysAllocString(s) : s);
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 1;
        return a;
    }

    /// <summary>
    /// Drops one reference. Dropping the last one frees the text, the block that word 4 points to,
    /// and the 12-byte record. With the count at 2, a call only lowers it to 1.
    /// </summary>
    internal static void ReleaseBstrData(uint a)
    {
        if (--*(int*)(a + 8u) == 0) {
            SysFreeString((char*)*(int*)a);
            delete((void*)*(int*)(a + 4u));
            delete((void*)a, 12u);
        }
    }
}
