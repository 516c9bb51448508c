// Stand-in for the runtime under the driver: the C runtime heap (operator new and delete), the
// vector length error, and the Windows and OLE calls the module makes (SysAllocString,
// SysFreeString, VariantClear, ReleaseMutex, _com_issue_error). Blocks come from one region
// reserved below 2 GiB, since the records keep their pointers in 4-byte ints.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private const uint HeapBase = 0x10000000u;

    private const uint HeapSize = 0x10000000u;

    private static readonly object heapLock = new object();

    private static readonly Dictionary<uint, uint> heapFree = new Dictionary<uint, uint>();

    private static uint heapNext;

    private static uint heapEnd;

    [DllImport("libc")]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    internal static void* @new(uint size)
    {
        lock (heapLock)
        {
            if (heapNext == 0u)
            {
                ulong region = (ulong)(long)mmap(new IntPtr(HeapBase), new UIntPtr(HeapSize), 3, 0x4022, -1, IntPtr.Zero);
                if (region == ulong.MaxValue || region + HeapSize > 0x80000000u)
                {
                    throw new OutOfMemoryException("no heap region below 2 GiB");
                }
                heapNext = (uint)region;
                heapEnd = heapNext + HeapSize;
            }
            uint rounded = Math.Max((size + 15u) & ~7u, 16u);
            uint block;
            if (heapFree.TryGetValue(rounded, out block) && block != 0u)
            {
                heapFree[rounded] = *(uint*)block;
                return (void*)block;
            }
            if (rounded > heapEnd - heapNext)
            {
                throw new OutOfMemoryException();
            }
            *(uint*)heapNext = rounded;
            block = heapNext + 8u;
            heapNext += rounded;
            return (void*)block;
        }
    }

    internal static void* AllocateLargeBlock(uint size)
    {
        return @new(size);
    }

    internal static void delete(void* block)
    {
        if (block == null)
        {
            return;
        }
        lock (heapLock)
        {
            uint rounded = *(uint*)((nint)block - 8);
            uint next;
            heapFree.TryGetValue(rounded, out next);
            *(uint*)block = next;
            heapFree[rounded] = (uint)block;
        }
    }

    internal static void delete(void* block, uint size)
    {
        delete(block);
    }

    internal static void FreeBlock(uint block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Throws InvalidOperationException here, where the C++ library's length error is
    /// std::length_error.
    /// </summary>
    internal static void _Xlength_error()
    {
        throw new InvalidOperationException("vector too long");
    }

    internal static void _com_issue_error(int hr)
    {
        Marshal.ThrowExceptionForHR(hr);
    }

    internal static char* SysAllocString(char* text)
    {
        if (text == null)
        {
            return null;
        }
        int length = 0;
        while (text[length] != '\0')
        {
            length++;
        }
        char* bstr = (char*)((nint)@new((uint)(4 + length * 2 + 2)) + 4);
        *(int*)((nint)bstr - 4) = length * 2;
        System.Buffer.MemoryCopy(text, bstr, length * 2 + 2, length * 2 + 2);
        return bstr;
    }

    internal static void SysFreeString(char* bstr)
    {
        if (bstr != null)
        {
            delete((void*)((nint)bstr - 4));
        }
    }

    /// <summary>
    /// Frees only a BSTR (type 8) before setting the type to empty; the Windows VariantClear also
    /// releases other owned values and returns an HRESULT.
    /// </summary>
    internal static void VariantClear(tagVARIANT* variant)
    {
        if (*(ushort*)variant == 8)
        {
            SysFreeString((char*)*(int*)((nint)variant + 8));
        }
        *(ushort*)variant = 0;
    }

    /// <summary>
    /// Takes a GCHandle to a .NET Mutex here, whereas the Windows ReleaseMutex takes a kernel
    /// handle and reports success.
    /// </summary>
    internal static void ReleaseMutex(int handle)
    {
        ((System.Threading.Mutex)((GCHandle)new IntPtr(handle)).Target).ReleaseMutex();
    }
}
