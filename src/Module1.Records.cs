/*
 * Low-level helpers that copy, destroy, allocate and sort fixed-layout native records by raw byte
 * offsets, with every pointer held as a 32-bit int. The assignment helpers copy a record field by
 * field: each 24-byte string slot goes through egi and then egn, and each nested record goes to
 * its own Assign method. The heap and partition routines use AssignChequeSale and gbf to move
 * 504-byte ChequeSale elements, ordering them by the string key at offset 56. The Destroy and Free
 * helpers walk vectors held as begin/end pointer pairs, or trees whose chains end at a flagged
 * sentinel, and delete nodes with fixed sizes. The PosnetThermal helpers keep a GCHandle in a
 * native slot: AllocPosnetThermalHandle must run before Get or Set, and FreePosnetThermalHandle
 * ends that pairing.
 */
using System.Diagnostics;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the four string members at offsets 4, 28, 52 and 76 from source into target through
    /// AssignString and returns target so calls can chain. The 24-byte stride matches the string
    /// size CopyStrings steps by, and the first four bytes of the record are not copied.
    /// </summary>
    internal static Protocol.RequiredParameter* AssignRequiredParameter(Protocol.RequiredParameter* target, Protocol.RequiredParameter* source)
    {
        AssignString((std.at*)((byte*)target + 4L), (std.at*)((byte*)source + 4L));
        AssignString((std.at*)((byte*)target + 28L), (std.at*)((byte*)source + 28L));
        AssignString((std.at*)((byte*)target + 52L), (std.at*)((byte*)source + 52L));
        AssignString((std.at*)((byte*)target + 76L), (std.at*)((byte*)source + 76L));
        return target;
    }

    /// <summary>
    /// Frees only the head node that FreeAawHead finds at offset 4 of the list; no other nodes are
    /// walked here.
    /// </summary>
    internal static void DestroyAav(std.aav* list)
    {
        FreeAawHead((std.aaw*)list);
    }

    /// <summary>
    /// Calls DestroySupportedCommand on each 64-byte element from the begin pointer at offset 0 up
    /// to the end pointer at offset 4, and leaves the storage block itself in place. For example,
    /// begin 0x1000 and end 0x10C0 give three elements, at 0x1000, 0x1040 and 0x1080.
    /// </summary>
    internal static void DestroySupportedCommands(std.aax* vector)
    {
        Protocol.SupportedCommand* current;
        Protocol.SupportedCommand* end;
        end = (Protocol.SupportedCommand*)(*(int*)((byte*)vector + 4L));
        current = (Protocol.SupportedCommand*)(*(int*)vector);
        // The check is needed because the do-while body always runs once; without it, an empty
        // vector (begin equal to end) would destroy whatever lies at its end pointer.
        if ((byte*)current != (byte*)end)
        {
            do
            {
                DestroySupportedCommand(current);
                current = (Protocol.SupportedCommand*)((byte*)current + 64L);
            }
            while ((byte*)current != (byte*)end);
        }
    }

    /// <summary>
    /// Passes the pointer at offset 0 to ReleaseSupportedCommandVector and does nothing when it is
    /// zero, so a holder that never received a vector can still be released.
    /// </summary>
    internal static void ReleaseAay(std.aay* holder)
    {
        uint value;
        value = (uint)(*(int*)holder);
        if (value != 0u)
        {
            ReleaseSupportedCommandVector((std.tg*)value);
        }
    }

    /// <summary>
    /// Returns the new capacity for a vector of 56-byte payment-type entries. It is the current
    /// capacity times 1.5, raised to _Newsize when that is larger, and capped at 76695844. The
    /// capacity is the end-of-storage pointer at offset 8 minus the begin pointer at offset 0. For
    /// example, 10 slots give half 5 and 15; a request for 20 returns 20, and a request for 12
    /// returns 15.
    /// </summary>
    internal static uint CalculatePaymentTypeGrowth(std.ti* vector, uint _Newsize)
    {
        uint grown;
        uint count;
        uint half;
        count = (uint)((*(int*)((byte*)vector + 8L) - *(int*)vector) / 56);
        half = count >> 1;
        // Written as count > cap - half, rather than count + half > cap, so the test itself cannot
        // wrap in 32-bit arithmetic. The cap times 56 is 4294967264, which still fits in a uint,
        // so the capped byte size stays representable.
        if (count > 76695844u - half)
        {
            return 76695844u;
        }
        grown = half + count;
        if (grown < _Newsize)
        {
            return _Newsize;
        }
        return grown;
    }

    /// <summary>
    /// Allocates raw storage for _Count 56-byte entries without constructing them. Counts above
    /// 76695844 go to _Xlength_error before the multiply, which keeps _Count * 56 within 32 bits.
    /// </summary>
    internal static Protocol.FiscalRegisterPaymentTypeInfo* AllocatePaymentTypes(std.tq* allocator, uint _Count)
    {
        void* block;
        if (_Count > 76695844u)
        {
            _Xlength_error();
        }
        uint size;
        size = _Count * 56u;
        // Requests of 4096 bytes or more go to AllocateLargeBlock and smaller ones to @new; a zero
        // count returns null, so callers must accept a null block for an empty request. For
        // example, 73 entries are 4088 bytes and use @new, while 74 entries are 4144 bytes and use
        // AllocateLargeBlock.
        if (size >= 4096u)
        {
            block = AllocateLargeBlock(size);
        }
        else if (size != 0u)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }
        return (Protocol.FiscalRegisterPaymentTypeInfo*)block;
    }

    /// <summary>
    /// Like DestroyAav and DestroyAbe, this frees only the head node at offset 4, here through
    /// FreeAauHead.
    /// </summary>
    internal static void DestroyAbd(std.abd* list)
    {
        FreeAauHead((std.aau*)list);
    }

    internal static void DestroyAbe(std.abe* list)
    {
        FreeAawHead((std.aaw*)list);
    }

    internal static void DestroyAaz(std.aaz* value)
    {
    }

    internal static void DestroyAbb(std.abb* value)
    {
    }

    /// <summary>
    /// Deletes the 24-byte node whose pointer sits at offset 4 of the list and skips a zero
    /// pointer. The field keeps its old value afterwards, so the list must not be freed a second
    /// time.
    /// </summary>
    internal static void FreeAauHead(std.aau* list)
    {
        uint head;
        head = (uint)(*(int*)((byte*)list + 4L));
        if (head != 0u)
        {
            delete((void*)head, 24u);
        }
    }

    /// <summary>
    /// Same layout, node size and zero check as FreeAauHead, for lists viewed as std.aaw.
    /// </summary>
    internal static void FreeAawHead(std.aaw* list)
    {
        uint head;
        head = (uint)(*(int*)((byte*)list + 4L));
        if (head != 0u)
        {
            delete((void*)head, 24u);
        }
    }

    /// <summary>
    /// Growth rule for a vector of 100-byte elements: 1.5 times the current capacity, at least
    /// _Newsize, and never above 42949672, whose byte size of 4294967200 still fits in 32 bits. For
    /// example, a capacity of 4 gives 6, and a request for 9 returns 9.
    /// </summary>
    internal static uint CalculateTkGrowth(std.tk* vector, uint _Newsize)
    {
        uint grown;
        uint count;
        uint half;
        count = (uint)((*(int*)((byte*)vector + 8L) - *(int*)vector) / 100);
        half = count >> 1;
        if (count > 42949672u - half)
        {
            return 42949672u;
        }
        grown = half + count;
        if (grown < _Newsize)
        {
            return _Newsize;
        }
        return grown;
    }

    /// <summary>
    /// Assigns each 24-byte string in [_First, _Last) to the matching slot from _Dest onward, front
    /// to back, and returns the slot just past the last one written; three strings advance _Dest by
    /// 72 bytes. Because the copy runs forwards, an overlapping destination only works when it
    /// starts at or before _First.
    /// </summary>
    internal static std.at* CopyStrings(std.at* _First, std.at* _Last, std.at* _Dest)
    {
        std.at* source;
        if ((byte*)_First != (byte*)_Last)
        {
            source = _First;
            do
            {
                // A slot is never assigned to itself, so egi on the target cannot run on the very
                // object egn is about to read.
                if ((byte*)_Dest != (byte*)source)
                {
                    egi(_Dest);
                    egn(_Dest, source);
                }
                _Dest = (std.at*)((byte*)_Dest + 24L);
                source = (std.at*)((byte*)source + 24L);
            }
            while ((byte*)source != (byte*)_Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Partitions the range [_First, _Last) of 504-byte ChequeSales around a pivot key, the string
    /// at offset 56, into three blocks: a left block, a block whose keys tie the pivot, and a right
    /// block. The tie block's bounds go into result, its begin at offset 0 and its end at offset 4.
    /// Keys are compared with emv; reading emv(a, b) &gt; 0 as "a ranks after b", the left block
    /// holds keys ranked before the pivot. The range must not be empty, because _Last - 504 is read
    /// as its final element.
    /// </summary>
    internal static std.abf* PartitionChequeSales(std.abf* result, Protocol.ChequeSale* _First, Protocol.ChequeSale* _Last, o.__l43.yj _Pred)
    {
        Protocol.ChequeSale* mid;
        Protocol.ChequeSale* lessLast;
        Protocol.ChequeSale* greaterFirst;
        Protocol.ChequeSale* back;
        Protocol.ChequeSale* before;
        Protocol.ChequeSale* pivotLast;
        Protocol.ChequeSale* pivotFirst;
        // mid is the element at index n / 2; for 10 elements that is index 5.
        // MedianOfNineChequeSales then orders samples around it, with index 9 as the final one,
        // and leaves the chosen pivot at mid.
        mid = (Protocol.ChequeSale*)((((byte*)_Last - (byte*)_First) / 504 >> 1) * 504 + (byte*)_First);
        MedianOfNineChequeSales(_First, mid, (Protocol.ChequeSale*)((byte*)_Last - 504L), _Pred);
        pivotFirst = mid;
        pivotLast = (Protocol.ChequeSale*)((byte*)mid + 504L);
        if ((nuint)(byte*)_First < (nuint)(byte*)mid)
        {
            // before is the key slot of the element just left of pivotFirst (mid - 504 + 56), so
            // before + 504 is pivotFirst's own key. The loop widens the tie block leftward while
            // neither key ranks after the other, and stops at _First.
            before = (Protocol.ChequeSale*)((byte*)mid - 448L);
            while (true)
            {
                if (emv((std.at*)((byte*)before + 504L), (std.at*)before) > 0)
                {
                    break;
                }
                if (emv((std.at*)before, (std.at*)((byte*)before + 504L)) > 0)
                {
                    break;
                }
                pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst - 504L);
                before = (Protocol.ChequeSale*)((byte*)before - 504L);
                if ((nuint)(byte*)_First >= (nuint)(byte*)pivotFirst)
                {
                    break;
                }
            }
        }
        Protocol.ChequeSale* after;
        if ((nuint)(byte*)pivotLast < (nuint)(byte*)_Last)
        {
            // after tracks the key of the element at pivotLast. The loop widens the tie block
            // rightward past neighbours whose keys tie the pivot key, and stops at _Last.
            after = (Protocol.ChequeSale*)((byte*)pivotLast + 56L);
            while (true)
            {
                if (emv((std.at*)((byte*)pivotFirst + 56L), (std.at*)after) > 0)
                {
                    break;
                }
                if (emv((std.at*)after, (std.at*)((byte*)pivotFirst + 56L)) > 0)
                {
                    break;
                }
                pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                after = (Protocol.ChequeSale*)((byte*)after + 504L);
                if ((nuint)(byte*)pivotLast >= (nuint)(byte*)_Last)
                {
                    break;
                }
            }
        }
        greaterFirst = pivotLast;
        lessLast = pivotFirst;
        // Each pass scans rightward from greaterFirst and leftward from lessLast. Elements already
        // on the correct side are stepped over, and ties are handed to gbf together with the tie
        // block's edge so the block grows. Each scan stops at an element that belongs on the other
        // side.
        while (true)
        {
            if ((nuint)(byte*)greaterFirst < (nuint)(byte*)_Last)
            {
                do
                {
                    // If the first test passes, the key ranks after the pivot and stays in the
                    // right block. If the second test holds, the pivot ranks after the key, so the
                    // element belongs left and the scan stops. Otherwise the two keys tie.
                    if (emv((std.at*)((byte*)greaterFirst + 56L), (std.at*)((byte*)pivotFirst + 56L)) <= 0)
                    {
                        if (emv((std.at*)((byte*)pivotFirst + 56L), (std.at*)((byte*)greaterFirst + 56L)) > 0)
                        {
                            break;
                        }
                        // When the tie block already ends at greaterFirst, the tie is in place and
                        // only pivotLast moves; gbf is not called.
                        if (pivotLast != greaterFirst)
                        {
                            gbf(pivotLast, greaterFirst);
                            pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                        }
                        else
                        {
                            pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                        }
                    }
                    greaterFirst = (Protocol.ChequeSale*)((byte*)greaterFirst + 504L);
                }
                while ((nuint)(byte*)greaterFirst < (nuint)(byte*)_Last);
            }
            if ((nuint)(byte*)_First < (nuint)(byte*)lessLast)
            {
                back = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
                do
                {
                    // Mirror of the rightward scan: keys ranked before the pivot stay left, a key
                    // ranked after it stops the scan, and a tie joins the block once pivotFirst
                    // has stepped back.
                    if (emv((std.at*)((byte*)pivotFirst + 56L), (std.at*)((byte*)back + 56L)) <= 0)
                    {
                        if (emv((std.at*)((byte*)back + 56L), (std.at*)((byte*)pivotFirst + 56L)) > 0)
                        {
                            break;
                        }
                        pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst - 504L);
                        if (pivotFirst != back)
                        {
                            gbf(pivotFirst, back);
                        }
                    }
                    lessLast = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
                    back = (Protocol.ChequeSale*)((byte*)back - 504L);
                }
                while ((nuint)(byte*)_First < (nuint)(byte*)lessLast);
            }
            // The left scan has reached _First. If the right scan has also reached _Last, every
            // element is placed and the loop ends. Otherwise the stray element at greaterFirst
            // belongs left but no left slot is open. Two gbf calls then shift the tie block one
            // slot right and leave the stray element just left of it.
            if (lessLast == _First)
            {
                if (greaterFirst == _Last)
                {
                    break;
                }
                if (pivotLast != greaterFirst)
                {
                    gbf(pivotFirst, pivotLast);
                }
                pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                gbf(pivotFirst, greaterFirst);
                pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst + 504L);
                greaterFirst = (Protocol.ChequeSale*)((byte*)greaterFirst + 504L);
                continue;
            }
            // Mirror case: the right side is exhausted, so the element at lessLast - 504, which
            // belongs right, is carried past the tie block, and the block shifts one slot left.
            if (greaterFirst == _Last)
            {
                lessLast = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
                pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst - 504L);
                if (lessLast != pivotFirst)
                {
                    gbf(lessLast, pivotFirst);
                }
                pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast - 504L);
                gbf(pivotFirst, pivotLast);
                continue;
            }
            // Both scans stopped on misplaced elements, so the pair goes to gbf, and both scans
            // resume from the next positions.
            lessLast = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
            gbf(greaterFirst, lessLast);
            greaterFirst = (Protocol.ChequeSale*)((byte*)greaterFirst + 504L);
        }
        *(int*)result = (int)pivotFirst;
        *(int*)((byte*)result + 4L) = (int)pivotLast;
        return result;
    }

    /// <summary>
    /// Same three-way partition as the overload above; only the predicate type passed on to
    /// MedianOfNineChequeSales differs, and comparisons still use emv on the keys at offset 56.
    /// </summary>
    internal static std.abf* PartitionChequeSales(std.abf* result, Protocol.ChequeSale* _First, Protocol.ChequeSale* _Last, l.__l2.yk _Pred)
    {
        Protocol.ChequeSale* mid;
        Protocol.ChequeSale* lessLast;
        Protocol.ChequeSale* greaterFirst;
        Protocol.ChequeSale* back;
        Protocol.ChequeSale* before;
        Protocol.ChequeSale* pivotLast;
        Protocol.ChequeSale* pivotFirst;
        mid = (Protocol.ChequeSale*)((((byte*)_Last - (byte*)_First) / 504 >> 1) * 504 + (byte*)_First);
        MedianOfNineChequeSales(_First, mid, (Protocol.ChequeSale*)((byte*)_Last - 504L), _Pred);
        pivotFirst = mid;
        pivotLast = (Protocol.ChequeSale*)((byte*)mid + 504L);
        if ((nuint)(byte*)_First < (nuint)(byte*)mid)
        {
            before = (Protocol.ChequeSale*)((byte*)mid - 448L);
            while (true)
            {
                if (emv((std.at*)((byte*)before + 504L), (std.at*)before) > 0)
                {
                    break;
                }
                if (emv((std.at*)before, (std.at*)((byte*)before + 504L)) > 0)
                {
                    break;
                }
                pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst - 504L);
                before = (Protocol.ChequeSale*)((byte*)before - 504L);
                if ((nuint)(byte*)_First >= (nuint)(byte*)pivotFirst)
                {
                    break;
                }
            }
        }
        Protocol.ChequeSale* after;
        if ((nuint)(byte*)pivotLast < (nuint)(byte*)_Last)
        {
            after = (Protocol.ChequeSale*)((byte*)pivotLast + 56L);
            while (true)
            {
                if (emv((std.at*)((byte*)pivotFirst + 56L), (std.at*)after) > 0)
                {
                    break;
                }
                if (emv((std.at*)after, (std.at*)((byte*)pivotFirst + 56L)) > 0)
                {
                    break;
                }
                pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                after = (Protocol.ChequeSale*)((byte*)after + 504L);
                if ((nuint)(byte*)pivotLast >= (nuint)(byte*)_Last)
                {
                    break;
                }
            }
        }
        greaterFirst = pivotLast;
        lessLast = pivotFirst;
        while (true)
        {
            if ((nuint)(byte*)greaterFirst < (nuint)(byte*)_Last)
            {
                do
                {
                    if (emv((std.at*)((byte*)greaterFirst + 56L), (std.at*)((byte*)pivotFirst + 56L)) <= 0)
                    {
                        if (emv((std.at*)((byte*)pivotFirst + 56L), (std.at*)((byte*)greaterFirst + 56L)) > 0)
                        {
                            break;
                        }
                        if (pivotLast != greaterFirst)
                        {
                            gbf(pivotLast, greaterFirst);
                            pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                        }
                        else
                        {
                            pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                        }
                    }
                    greaterFirst = (Protocol.ChequeSale*)((byte*)greaterFirst + 504L);
                }
                while ((nuint)(byte*)greaterFirst < (nuint)(byte*)_Last);
            }
            if ((nuint)(byte*)_First < (nuint)(byte*)lessLast)
            {
                back = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
                do
                {
                    if (emv((std.at*)((byte*)pivotFirst + 56L), (std.at*)((byte*)back + 56L)) <= 0)
                    {
                        if (emv((std.at*)((byte*)back + 56L), (std.at*)((byte*)pivotFirst + 56L)) > 0)
                        {
                            break;
                        }
                        pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst - 504L);
                        if (pivotFirst != back)
                        {
                            gbf(pivotFirst, back);
                        }
                    }
                    lessLast = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
                    back = (Protocol.ChequeSale*)((byte*)back - 504L);
                }
                while ((nuint)(byte*)_First < (nuint)(byte*)lessLast);
            }
            if (lessLast == _First)
            {
                if (greaterFirst == _Last)
                {
                    break;
                }
                if (pivotLast != greaterFirst)
                {
                    gbf(pivotFirst, pivotLast);
                }
                pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast + 504L);
                gbf(pivotFirst, greaterFirst);
                pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst + 504L);
                greaterFirst = (Protocol.ChequeSale*)((byte*)greaterFirst + 504L);
                continue;
            }
            if (greaterFirst == _Last)
            {
                lessLast = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
                pivotFirst = (Protocol.ChequeSale*)((byte*)pivotFirst - 504L);
                if (lessLast != pivotFirst)
                {
                    gbf(lessLast, pivotFirst);
                }
                pivotLast = (Protocol.ChequeSale*)((byte*)pivotLast - 504L);
                gbf(pivotFirst, pivotLast);
                continue;
            }
            lessLast = (Protocol.ChequeSale*)((byte*)lessLast - 504L);
            gbf(greaterFirst, lessLast);
            greaterFirst = (Protocol.ChequeSale*)((byte*)greaterFirst + 504L);
        }
        *(int*)result = (int)pivotFirst;
        *(int*)((byte*)result + 4L) = (int)pivotLast;
        return result;
    }

    /// <summary>
    /// Releases the _bstr_t held 4 bytes into the node's value (node + 20) through ReleaseBstrData
    /// and zeroes it, then deletes the 24-byte node.
    /// </summary>
    internal static void DestroyBstrNode(std.zv* _Al, std.zm* _Ptr)
    {
        _bstr_t* text;
        std.xv* value;
        uint data;
        value = (std.xv*)((byte*)_Ptr + 16L);
        text = (_bstr_t*)((byte*)value + 4L);
        data = (uint)(*(int*)text);
        if (data != 0u)
        {
            ReleaseBstrData(data);
            *(int*)text = 0;
        }
        delete(_Ptr, 24u);
    }

    /// <summary>
    /// Runs DestroyPf on the payload that starts 16 bytes into the node, then deletes the 48-byte
    /// node. The payload must be torn down first, because delete releases the memory that holds it.
    /// </summary>
    internal static void DestroyPfNode(std.pz* _Al, std.po* _Ptr)
    {
        DestroyPf((std.pf*)((byte*)_Ptr + 16L), 0u);
        delete(_Ptr, 48u);
    }

    /// <summary>
    /// Copies every member of a 504-byte ChequeSale from source into target and returns target. The
    /// string slots at offsets 8, 32, 56, 104, 176, 200, 228, 252, 276 and 376 go through egi then
    /// egn, and each is skipped when target and source share it. Doubles, ints and single bytes are
    /// copied directly. The Contractor at 300, the Ffd12 data at 400 and the Ukraine data at 456
    /// use their own Assign helpers. The heap routines move elements with this method, so a member
    /// left out here would not travel with its element.
    /// </summary>
    internal static Protocol.ChequeSale* AssignChequeSale(Protocol.ChequeSale* target, Protocol.ChequeSale* source)
    {
        std.at* source8;
        std.at* target8;
        std.at* target32;
        std.at* target56;
        std.at* source32;
        std.at* source56;
        std.at* target104;
        std.at* target176;
        std.at* target200;
        std.at* target228;
        std.at* target252;
        std.at* target276;
        std.at* target376;
        std.at* source376;
        std.at* source276;
        std.at* source252;
        std.at* source228;
        std.at* source200;
        std.at* source176;
        std.at* source104;
        source8 = (std.at*)((byte*)source + 8L);
        target8 = (std.at*)((byte*)target + 8L);
        if ((byte*)target8 != (byte*)source8)
        {
            egi(target8);
            egn(target8, source8);
        }
        source32 = (std.at*)((byte*)source + 32L);
        target32 = (std.at*)((byte*)target + 32L);
        if ((byte*)target32 != (byte*)source32)
        {
            egi(target32);
            egn(target32, source32);
        }
        source56 = (std.at*)((byte*)source + 56L);
        target56 = (std.at*)((byte*)target + 56L);
        if ((byte*)target56 != (byte*)source56)
        {
            egi(target56);
            egn(target56, source56);
        }
        *(double*)((byte*)target + 80L) = *(double*)((byte*)source + 80L);
        *(double*)((byte*)target + 88L) = *(double*)((byte*)source + 88L);
        *(int*)((byte*)target + 96L) = *(int*)((byte*)source + 96L);
        *(byte*)((byte*)target + 100L) = *(byte*)((byte*)source + 100L);
        source104 = (std.at*)((byte*)source + 104L);
        target104 = (std.at*)((byte*)target + 104L);
        if ((byte*)target104 != (byte*)source104)
        {
            egi(target104);
            egn(target104, source104);
        }
        *(double*)((byte*)target + 128L) = *(double*)((byte*)source + 128L);
        *(double*)((byte*)target + 136L) = *(double*)((byte*)source + 136L);
        *(double*)((byte*)target + 144L) = *(double*)((byte*)source + 144L);
        *(double*)((byte*)target + 152L) = *(double*)((byte*)source + 152L);
        *(double*)((byte*)target + 160L) = *(double*)((byte*)source + 160L);
        *(double*)((byte*)target + 168L) = *(double*)((byte*)source + 168L);
        source176 = (std.at*)((byte*)source + 176L);
        target176 = (std.at*)((byte*)target + 176L);
        if ((byte*)target176 != (byte*)source176)
        {
            egi(target176);
            egn(target176, source176);
        }
        source200 = (std.at*)((byte*)source + 200L);
        target200 = (std.at*)((byte*)target + 200L);
        if ((byte*)target200 != (byte*)source200)
        {
            egi(target200);
            egn(target200, source200);
        }
        *(byte*)((byte*)target + 224L) = *(byte*)((byte*)source + 224L);
        source228 = (std.at*)((byte*)source + 228L);
        target228 = (std.at*)((byte*)target + 228L);
        if ((byte*)target228 != (byte*)source228)
        {
            egi(target228);
            egn(target228, source228);
        }
        source252 = (std.at*)((byte*)source + 252L);
        target252 = (std.at*)((byte*)target + 252L);
        if ((byte*)target252 != (byte*)source252)
        {
            egi(target252);
            egn(target252, source252);
        }
        source276 = (std.at*)((byte*)source + 276L);
        target276 = (std.at*)((byte*)target + 276L);
        if ((byte*)target276 != (byte*)source276)
        {
            egi(target276);
            egn(target276, source276);
        }
        AssignContractor((Protocol.Contractor*)((byte*)target + 300L), (Protocol.Contractor*)((byte*)source + 300L));
        source376 = (std.at*)((byte*)source + 376L);
        target376 = (std.at*)((byte*)target + 376L);
        if ((byte*)target376 != (byte*)source376)
        {
            egi(target376);
            egn(target376, source376);
        }
        // The Ffd12 block at 400 copies fields up to 48 bytes into itself, ending at 448 and
        // before the int copied at 452.
        AssignFfd12ChequeSaleData((Protocol.Ffd12ChequeSaleData*)((byte*)target + 400L), (Protocol.Ffd12ChequeSaleData*)((byte*)source + 400L));
        *(int*)((byte*)target + 452L) = *(int*)((byte*)source + 452L);
        AssignUkraineChequeSaleData((Protocol.UkraineChequeSaleData*)((byte*)target + 456L), (Protocol.UkraineChequeSaleData*)((byte*)source + 456L));
        *(byte*)((byte*)target + 496L) = *(byte*)((byte*)source + 496L);
        return target;
    }

    /// <summary>
    /// Copies the three 24-byte string members of a Contractor, at offsets 4, 28 and 52, skipping
    /// each one when target and source share it. Bytes 0 to 3 are not copied.
    /// </summary>
    internal static Protocol.Contractor* AssignContractor(Protocol.Contractor* target, Protocol.Contractor* source)
    {
        std.at* source52;
        std.at* target4;
        std.at* target28;
        std.at* target52;
        std.at* source28;
        std.at* source4;
        source4 = (std.at*)((byte*)source + 4L);
        target4 = (std.at*)((byte*)target + 4L);
        if ((byte*)target4 != (byte*)source4)
        {
            egi(target4);
            egn(target4, source4);
        }
        source28 = (std.at*)((byte*)source + 28L);
        target28 = (std.at*)((byte*)target + 28L);
        if ((byte*)target28 != (byte*)source28)
        {
            egi(target28);
            egn(target28, source28);
        }
        source52 = (std.at*)((byte*)source + 52L);
        target52 = (std.at*)((byte*)target + 52L);
        if ((byte*)target52 != (byte*)source52)
        {
            egi(target52);
            egn(target52, source52);
        }
        return target;
    }

    /// <summary>
    /// Copies the string at offset 4, then the ints at 28, 36, 40 and 44 and the byte at 32. Bytes
    /// 33 to 35 are not copied.
    /// </summary>
    internal static Protocol.Ffd12ChequeSaleData* AssignFfd12ChequeSaleData(Protocol.Ffd12ChequeSaleData* target, Protocol.Ffd12ChequeSaleData* source)
    {
        std.at* targetText;
        std.at* sourceText;
        sourceText = (std.at*)((byte*)source + 4L);
        targetText = (std.at*)((byte*)target + 4L);
        if ((byte*)targetText != (byte*)sourceText)
        {
            egi(targetText);
            egn(targetText, sourceText);
        }
        *(int*)((byte*)target + 28L) = *(int*)((byte*)source + 28L);
        *(byte*)((byte*)target + 32L) = *(byte*)((byte*)source + 32L);
        *(int*)((byte*)target + 36L) = *(int*)((byte*)source + 36L);
        *(int*)((byte*)target + 40L) = *(int*)((byte*)source + 40L);
        *(int*)((byte*)target + 44L) = *(int*)((byte*)source + 44L);
        return target;
    }

    /// <summary>
    /// The vector at offset 4 goes through MoveAssignVector rather than egi and egn. The string at
    /// offset 16 uses the same self-check as the other assigners.
    /// </summary>
    internal static Protocol.UkraineChequeSaleData* AssignUkraineChequeSaleData(Protocol.UkraineChequeSaleData* target, Protocol.UkraineChequeSaleData* source)
    {
        std.at* targetText;
        std.at* sourceText;
        MoveAssignVector((std.fc*)((byte*)target + 4L), (std.fc*)((byte*)source + 4L));
        sourceText = (std.at*)((byte*)source + 16L);
        targetText = (std.at*)((byte*)target + 16L);
        if ((byte*)targetText != (byte*)sourceText)
        {
            egi(targetText);
            egn(targetText, sourceText);
        }
        return target;
    }

    /// <summary>
    /// Calls DestroyPaymentTypeInfo with a zero flag on each 56-byte entry between the begin
    /// pointer at offset 0 and the end pointer at offset 4. The storage stays with the caller, and
    /// an empty range makes no call.
    /// </summary>
    internal static void DestroyPaymentTypes(std.abi* vector)
    {
        Protocol.FiscalRegisterPaymentTypeInfo* current;
        Protocol.FiscalRegisterPaymentTypeInfo* end;
        end = (Protocol.FiscalRegisterPaymentTypeInfo*)(*(int*)((byte*)vector + 4L));
        current = (Protocol.FiscalRegisterPaymentTypeInfo*)(*(int*)vector);
        if ((byte*)current != (byte*)end)
        {
            do
            {
                DestroyPaymentTypeInfo(current, 0u);
                current = (Protocol.FiscalRegisterPaymentTypeInfo*)((byte*)current + 56L);
            }
            while ((byte*)current != (byte*)end);
        }
    }

    /// <summary>
    /// Destroys and deletes the 48-byte node whose pointer is at offset 0 and does nothing for
    /// null; the holder keeps its old pointer.
    /// </summary>
    internal static void DestroyRm(std.rm* holder)
    {
        Wrappers.nq.nr* node;
        node = (Wrappers.nq.nr*)(*(int*)holder);
        if (node != null)
        {
            DestroyNr(node);
            delete(node, 48u);
        }
    }

    internal static void DestroyRl(std.rl* value)
    {
    }

    /// <summary>
    /// Sift-down for a heap of _Bottom ChequeSales at _First. The hole at _Hole moves down by
    /// copying into it the child whose key ranks later. _Val is then placed through
    /// PushChequeSaleHeap, which sifts it back up no higher than the starting hole. Example:
    /// _Bottom 6 and _Hole 0 give maxNonLeaf 2. If the hole lands on index 2, index 5, the lone
    /// child of 2, is copied up and the hole ends at 5.
    /// </summary>
    internal static void AdjustChequeSaleHeap(Protocol.ChequeSale* _First, int _Hole, int _Bottom, Protocol.ChequeSale* _Val, o.__l43.yj _Pred)
    {
        int child;
        int maxNonLeaf;
        Protocol.ChequeSale* right;
        int top;
        top = _Hole;
        child = _Hole;
        maxNonLeaf = _Bottom - 1 >> 1;
        if (_Hole < maxNonLeaf)
        {
            do
            {
                child = child * 2 + 2;
                right = (Protocol.ChequeSale*)((byte*)_First + child * 504L);
                // right - 448 is the key of the left sibling at child - 1 (right - 504 + 56). When
                // that key ranks after the right child's key, the left child is taken instead.
                if (emv((std.at*)((byte*)right - 448L), (std.at*)((byte*)right + 56L)) > 0)
                {
                    child -= 1;
                }
                AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), (Protocol.ChequeSale*)((byte*)_First + child * 504L));
                _Hole = child;
            }
            while (child < maxNonLeaf);
        }
        // With an even _Bottom, the last parent, maxNonLeaf, has only one child, at _Bottom - 1.
        // The loop only handles parents with two children, so that child is moved up here.
        if (child == maxNonLeaf && _Bottom % 2 == 0)
        {
            AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), (Protocol.ChequeSale*)((byte*)_First + _Bottom * 504L - 504L));
            _Hole = _Bottom - 1;
        }
        // top keeps the starting hole, so the push phase never lifts _Val above where this call
        // began.
        PushChequeSaleHeap(_First, _Hole, top, _Val, _Pred);
    }

    /// <summary>
    /// Chooses the pivot for PartitionChequeSales and leaves it at _Mid. _Last points at the final
    /// element, not past it, so count is one less than the number of elements. Above 40, three
    /// spread triples are each ordered by MedianOfThreeChequeSales, and the median of their middles
    /// is then ordered into _Mid. Example: 100 elements give count 99 and step 12, with triples at
    /// 0/12/24, mid-12/mid/mid+12 and 75/87/99, then 12/mid/87.
    /// </summary>
    internal static void MedianOfNineChequeSales(Protocol.ChequeSale* _First, Protocol.ChequeSale* _Mid, Protocol.ChequeSale* _Last, o.__l43.yj _Pred)
    {
        int oneStep;
        Protocol.ChequeSale* lastMid;
        int twoSteps;
        int step;
        int count;
        count = (int)(((byte*)_Last - (byte*)_First) / 504);
        if (40 < count)
        {
            step = count + 1 >> 3;
            twoSteps = (step << 1) * 504;
            oneStep = step * 504;
            MedianOfThreeChequeSales(_First, (Protocol.ChequeSale*)((byte*)_First + oneStep), (Protocol.ChequeSale*)((byte*)_First + twoSteps), _Pred);
            MedianOfThreeChequeSales((Protocol.ChequeSale*)((byte*)_Mid - oneStep), _Mid, (Protocol.ChequeSale*)((byte*)_Mid + oneStep), _Pred);
            lastMid = (Protocol.ChequeSale*)((byte*)_Last - oneStep);
            MedianOfThreeChequeSales((Protocol.ChequeSale*)((byte*)_Last - twoSteps), lastMid, _Last, _Pred);
            MedianOfThreeChequeSales((Protocol.ChequeSale*)((byte*)_First + oneStep), _Mid, lastMid, _Pred);
        }
        else
        {
            MedianOfThreeChequeSales(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Same sift-down as the overload above; only the predicate type passed on to
    /// PushChequeSaleHeap differs.
    /// </summary>
    internal static void AdjustChequeSaleHeap(Protocol.ChequeSale* _First, int _Hole, int _Bottom, Protocol.ChequeSale* _Val, l.__l2.yk _Pred)
    {
        int child;
        int maxNonLeaf;
        Protocol.ChequeSale* right;
        int top;
        top = _Hole;
        child = _Hole;
        maxNonLeaf = _Bottom - 1 >> 1;
        if (_Hole < maxNonLeaf)
        {
            do
            {
                child = child * 2 + 2;
                right = (Protocol.ChequeSale*)((byte*)_First + child * 504L);
                if (emv((std.at*)((byte*)right - 448L), (std.at*)((byte*)right + 56L)) > 0)
                {
                    child -= 1;
                }
                AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), (Protocol.ChequeSale*)((byte*)_First + child * 504L));
                _Hole = child;
            }
            while (child < maxNonLeaf);
        }
        if (child == maxNonLeaf && _Bottom % 2 == 0)
        {
            AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), (Protocol.ChequeSale*)((byte*)_First + _Bottom * 504L - 504L));
            _Hole = _Bottom - 1;
        }
        PushChequeSaleHeap(_First, _Hole, top, _Val, _Pred);
    }

    /// <summary>
    /// Same sampling as the overload above, for the other predicate type.
    /// </summary>
    internal static void MedianOfNineChequeSales(Protocol.ChequeSale* _First, Protocol.ChequeSale* _Mid, Protocol.ChequeSale* _Last, l.__l2.yk _Pred)
    {
        int oneStep;
        Protocol.ChequeSale* lastMid;
        int twoSteps;
        int step;
        int count;
        count = (int)(((byte*)_Last - (byte*)_First) / 504);
        if (40 < count)
        {
            step = count + 1 >> 3;
            twoSteps = (step << 1) * 504;
            oneStep = step * 504;
            MedianOfThreeChequeSales(_First, (Protocol.ChequeSale*)((byte*)_First + oneStep), (Protocol.ChequeSale*)((byte*)_First + twoSteps), _Pred);
            MedianOfThreeChequeSales((Protocol.ChequeSale*)((byte*)_Mid - oneStep), _Mid, (Protocol.ChequeSale*)((byte*)_Mid + oneStep), _Pred);
            lastMid = (Protocol.ChequeSale*)((byte*)_Last - oneStep);
            MedianOfThreeChequeSales((Protocol.ChequeSale*)((byte*)_Last - twoSteps), lastMid, _Last, _Pred);
            MedianOfThreeChequeSales((Protocol.ChequeSale*)((byte*)_First + oneStep), _Mid, lastMid, _Pred);
        }
        else
        {
            MedianOfThreeChequeSales(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Deletes every node in the subtree under _Rootnode. The child at offset 8 is erased by
    /// recursion and the chain through offset 0 by the loop, so recursion depth follows only the
    /// offset-8 links. A nonzero byte at offset 13 marks the sentinel that ends each chain. The
    /// tree's head and count are left to the caller.
    /// </summary>
    internal static void ErasePfTree(std.pp* tree, std.pz* _Al, std.po* _Rootnode)
    {
        if (*(sbyte*)((byte*)_Rootnode + 13L) == 0)
        {
            do
            {
                ErasePfTree(tree, _Al, (std.po*)(*(int*)((byte*)_Rootnode + 8L)));
                std.po* node;
                node = _Rootnode;
                _Rootnode = (std.po*)(*(int*)_Rootnode);
                // The next node is read before DestroyPfNode frees the current one, because the
                // link lives inside the freed memory.
                DestroyPfNode(_Al, node);
            }
            while (*(sbyte*)((byte*)_Rootnode + 13L) == 0);
        }
    }

    /// <summary>
    /// Copies only the first 4 bytes of the record, a single int, and returns target.
    /// </summary>
    internal static std.rn* AssignRn(std.rn* target, std.rn* source)
    {
        *(int*)target = *(int*)source;
        return target;
    }

    /// <summary>
    /// Sift-up: starting at _Hole, each parent is copied down while _Val's key ranks after the
    /// parent's, then _Val is written into the final hole; _Top bounds the climb. Parents are found
    /// with (i - 1) &gt;&gt; 1, so hole 5 is compared with parent 2 and then with 0.
    /// </summary>
    internal static void PushChequeSaleHeap(Protocol.ChequeSale* _First, int _Hole, int _Top, Protocol.ChequeSale* _Val, o.__l43.yj _Pred)
    {
        int parent;
        Protocol.ChequeSale* parentItem;
        Protocol.ChequeSale* valueKey;
        parent = (_Hole - 1 >> 1);
        if (_Top < _Hole)
        {
            valueKey = (Protocol.ChequeSale*)((byte*)_Val + 56L);
            while (true)
            {
                parentItem = (Protocol.ChequeSale*)((byte*)_First + parent * 504L);
                if (emv((std.at*)valueKey, (std.at*)((byte*)parentItem + 56L)) <= 0)
                {
                    break;
                }
                AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), parentItem);
                _Hole = parent;
                parent = parent - 1 >> 1;
                if (_Top >= _Hole)
                {
                    break;
                }
            }
        }
        AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), _Val);
    }

    /// <summary>
    /// Orders the keys of three elements so _Mid ends up holding the median. gbf is applied to
    /// first and mid, then to mid and last, and again to first and mid if the second step changed
    /// mid. For keys 3, 1, 2, the first step gives 1, 3, 2, the second gives 1, 2, 3, and the third
    /// makes no change.
    /// </summary>
    internal static void MedianOfThreeChequeSales(Protocol.ChequeSale* _First, Protocol.ChequeSale* _Mid, Protocol.ChequeSale* _Last, o.__l43.yj _Pred)
    {
        Protocol.ChequeSale* firstKey;
        // firstKey keeps pointing at the first slot's key, so the later tests read whatever
        // element gbf has placed there.
        firstKey = (Protocol.ChequeSale*)((byte*)_First + 56L);
        if (emv((std.at*)firstKey, (std.at*)((byte*)_Mid + 56L)) > 0)
        {
            gbf(_Mid, _First);
        }
        if (emv((std.at*)((byte*)_Mid + 56L), (std.at*)((byte*)_Last + 56L)) > 0)
        {
            gbf(_Last, _Mid);
            if (emv((std.at*)firstKey, (std.at*)((byte*)_Mid + 56L)) > 0)
            {
                gbf(_Mid, _First);
            }
        }
    }

    /// <summary>
    /// Same sift-up as the overload above, for the other predicate type.
    /// </summary>
    internal static void PushChequeSaleHeap(Protocol.ChequeSale* _First, int _Hole, int _Top, Protocol.ChequeSale* _Val, l.__l2.yk _Pred)
    {
        int parent;
        Protocol.ChequeSale* parentItem;
        Protocol.ChequeSale* valueKey;
        parent = (_Hole - 1 >> 1);
        if (_Top < _Hole)
        {
            valueKey = (Protocol.ChequeSale*)((byte*)_Val + 56L);
            while (true)
            {
                parentItem = (Protocol.ChequeSale*)((byte*)_First + parent * 504L);
                if (emv((std.at*)valueKey, (std.at*)((byte*)parentItem + 56L)) <= 0)
                {
                    break;
                }
                AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), parentItem);
                _Hole = parent;
                parent = parent - 1 >> 1;
                if (_Top >= _Hole)
                {
                    break;
                }
            }
        }
        AssignChequeSale((Protocol.ChequeSale*)((byte*)_First + _Hole * 504L), _Val);
    }

    /// <summary>
    /// Same three-element ordering as the overload above, for the other predicate type.
    /// </summary>
    internal static void MedianOfThreeChequeSales(Protocol.ChequeSale* _First, Protocol.ChequeSale* _Mid, Protocol.ChequeSale* _Last, l.__l2.yk _Pred)
    {
        Protocol.ChequeSale* firstKey;
        firstKey = (Protocol.ChequeSale*)((byte*)_First + 56L);
        if (emv((std.at*)firstKey, (std.at*)((byte*)_Mid + 56L)) > 0)
        {
            gbf(_Mid, _First);
        }
        if (emv((std.at*)((byte*)_Mid + 56L), (std.at*)((byte*)_Last + 56L)) > 0)
        {
            gbf(_Last, _Mid);
            if (emv((std.at*)firstKey, (std.at*)((byte*)_Mid + 56L)) > 0)
            {
                gbf(_Mid, _First);
            }
        }
    }

    /// <summary>
    /// Rounds Val to digits decimal places, with halves going away from zero. factor is 10 to the
    /// power digits, built by repeated multiplication. The value is scaled, shifted by 0.5 toward
    /// its sign, truncated by the int cast and scaled back. Example: 1.25 with one digit becomes
    /// 12.5, then 13.0, then 13, and returns 1.3; -1.25 returns -1.3. Zero digits rounds to a whole
    /// number.
    /// </summary>
    internal static double RoundToDigits(double Val, uint digits)
    {
        double scaled;
        double power;
        double factor;
        uint remaining;
        remaining = digits;
        if (digits == 0u)
        {
            factor = 1d;
        }
        else
        {
            power = 1d;
            do
            {
                remaining -= 1u;
                power *= 10d;
            }
            while (remaining != 0u);
            factor = power;
        }
        scaled = factor * Val;
        double rounded;
        if (scaled >= 0d)
        {
            rounded = scaled + 0.5d;
        }
        else
        {
            rounded = scaled - 0.5d;
        }
        // The int cast truncates toward zero, which is why the 0.5 shift follows the sign of
        // scaled.
        return (int)rounded / factor;
    }

    /// <summary>
    /// Passes the same tree pointer to FreeTree as both its container view and its allocator view.
    /// </summary>
    internal static void ClearAcb(std.acb* tree)
    {
        FreeTree((std.acm*)tree, (std.acq*)tree);
    }

    /// <summary>
    /// Frees the block whose pointer is at offset 4 through FreeBlock when it is nonzero. Offset 0
    /// is not read, and the pointer is not cleared.
    /// </summary>
    internal static void ReleaseAca(std.aca* holder)
    {
        uint value;
        value = (uint)(*(int*)((byte*)holder + 4L));
        if (value != 0u)
        {
            FreeBlock(value);
        }
    }

    /// <summary>
    /// Turns the int in root back into a GCHandle and returns its target cast to PosnetThermalImpl.
    /// The slot must hold a handle made by AllocPosnetThermalHandle and not yet freed, and the
    /// result is null until an object has been set.
    /// </summary>
    [SecuritySafeCritical]
    internal static Resto.CashServer.Devices.CashRegisters.PosnetThermal.PosnetThermalImpl GetPosnetThermal(acg* root)
    {
        nint pointer;
        pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle;
        handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Resto.CashServer.Devices.CashRegisters.PosnetThermal.PosnetThermalImpl)handle.Target;
    }

    /// <summary>
    /// Points the existing handle at t without allocating a new one, so the slot value stays the
    /// same and native copies of it still refer to this handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static acg* SetPosnetThermal(acg* root, Resto.CashServer.Devices.CashRegisters.PosnetThermal.PosnetThermalImpl t)
    {
        nint pointer;
        pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle;
        handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the object is no longer kept reachable through it.
    /// Get or Set need a fresh Alloc after this.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreePosnetThermalHandle(acg* root)
    {
        nint pointer;
        pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle;
        handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores it in root as a 32-bit int; SetPosnetThermal
    /// fills in the object later. A handle already in the slot is overwritten without being freed,
    /// so each Alloc pairs with one FreePosnetThermalHandle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static acg* AllocPosnetThermalHandle(acg* root)
    {
        System.IntPtr intptr;
        intptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)root = (int)intptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Deletes all nodes under the head through EraseAclTree, then restores the empty state. The
    /// head's links at offsets 0, 4 and 8 point back at the head, and the count at offset 4 of the
    /// tree is zeroed. Reading the root from head + 4 relies on the head node that InitAch stores
    /// at offset 0.
    /// </summary>
    internal static void ClearAch(std.ach* tree)
    {
        std.acl* head;
        std.acl* root;
        head = (std.acl*)(*(int*)tree);
        root = (std.acl*)(*(int*)((byte*)head + 4L));
        EraseAclTree((std.acm*)tree, (std.acq*)tree, root);
        *(int*)((byte*)head + 4L) = (int)head;
        *(int*)head = (int)head;
        *(int*)((byte*)head + 8L) = (int)head;
        *(int*)((byte*)tree + 4L) = 0;
    }

    /// <summary>
    /// Stores the node pointer as the iterator's only field; _Plist is not kept.
    /// </summary>
    internal static std.acn* InitAcnIterator(std.acn* iterator, std.acl* _Pnode, std.acm* _Plist)
    {
        *(int*)iterator = (int)_Pnode;
        return iterator;
    }

    /// <summary>
    /// Stores the head node from BuyHeadNode at offset 0 of the tree, where ClearAch expects to
    /// find it.
    /// </summary>
    internal static void InitAch(std.ach* tree)
    {
        *(int*)tree = (int)BuyHeadNode((std.acq*)tree);
    }

    /// <summary>
    /// Same traversal as ErasePfTree, except that each node is deleted directly as a 32-byte block
    /// with no payload teardown.
    /// </summary>
    internal static void EraseAclTree(std.acm* tree, std.acq* _Al, std.acl* _Rootnode)
    {
        if (*(sbyte*)((byte*)_Rootnode + 13L) == 0)
        {
            do
            {
                EraseAclTree(tree, _Al, (std.acl*)(*(int*)((byte*)_Rootnode + 8L)));
                std.acl* node;
                node = _Rootnode;
                _Rootnode = (std.acl*)(*(int*)_Rootnode);
                delete(node, 32u);
            }
            while (*(sbyte*)((byte*)_Rootnode + 13L) == 0);
        }
    }
}
