/*
 * Checks the shared-text helpers on 12-byte records that hold a BSTR at 0 and a reference count at
 * 8. The tests cover assigning to a shared _bstr_t, releasing a record that owns a copy, and
 * destroying holders, tree nodes and variants. Raw blocks, BSTRs and free checks come from Native.
 */
using Xunit;

public unsafe class BstrTests
{
    [Fact]
    public void BstrAssignReleasesThePreviousText()
    {
        _bstr_t* text = (_bstr_t*)Native.Block(4u);
        char* first = Native.Bstr("first");
        Module1.BstrAssign(text, first);
        // The first assignment gives a new record that holds the BSTR as it is, with count 1;
        // raising the count to 2 makes it shared.
        int shared = *(int*)text;
        Assert.Equal((int)first, *(int*)shared);
        Assert.Equal(1, *(int*)(shared + 8));
        *(int*)(shared + 8) = 2;

        // Assigning again drops this holder's reference: the shared record keeps its text at count
        // 1, and the holder gets a new record.
        Module1.BstrAssign(text, Native.Bstr("second"));
        Assert.Equal(1, *(int*)(shared + 8));
        Assert.Equal((int)first, *(int*)shared);
        int own = *(int*)text;
        Assert.Equal("second", new string((char*)*(int*)own));

        int second = *(int*)own;
        Module1.BstrAssign(text, Native.Bstr("third"));
        // With count 1, the old text is freed. 18 is the size SysAllocString asks for six
        // characters (4 + 6 × 2 + 2), and the block starts 4 bytes before the text.
        Native.AssertFreed(18u, second - 4);
        Assert.Equal("third", new string((char*)*(int*)*(int*)text));
    }

    [Fact]
    public void DataWithTheCopyFlagReleasesItsOwnCopy()
    {
        char* owned = Native.Bstr("owned");
        int data = Native.Block(12u);
        Module1.InitBstrData((_bstr_t.Data_t*)data, owned, true);
        int copy = *(int*)data;
        Assert.NotEqual((int)owned, copy);
        Assert.Equal("owned", new string((char*)copy));

        Module1.ReleaseBstrData((uint)data);

        // 16 is 4 + 5 × 2 + 2 for the copied text; the caller's own BSTR stays intact.
        Native.AssertFreed(16u, copy - 4, data);
        Assert.Equal("owned", new string(owned));
    }

    [Fact]
    public void DestroyBstrHolderDropsItsText()
    {
        std.xv* holder = (std.xv*)Native.Block(8u);
        Module1.BstrAssign((_bstr_t*)((nint)holder + 4), Native.Bstr("text"));

        Module1.DestroyBstrHolder(holder);

        Assert.Equal(0, *(int*)((nint)holder + 4));
    }

    [Fact]
    public void DestroyTreeReleasesEveryBstrNode()
    {
        int map = Native.Map(24u);
        int head = *(int*)map;
        int[] nodes = Native.Grow(map, 24u);
        var texts = new int[3];
        for (int index = 0; index < 3; index++)
        {
            Module1.BstrAssign((_bstr_t*)(nodes[index] + 20), Native.Bstr("node"));
            // Each node's record gets count 2, so one release per node leaves it at 1.
            texts[index] = *(int*)(nodes[index] + 20);
            *(int*)(texts[index] + 8) = 2;
        }

        Module1.DestroyTree((std.ze*)map);

        Assert.All(texts, data => Assert.Equal(1, *(int*)(data + 8)));
        Native.AssertFreed(24u, head, nodes[0], nodes[1], nodes[2]);
    }

    [Fact]
    public void DestroyVariantClearsABstrVariant()
    {
        _variant_t* variant = (_variant_t*)Native.Block(16u);
        *(ushort*)variant = 8;
        *(int*)((nint)variant + 8) = (int)Native.Bstr("value");

        Module1.DestroyVariant(variant);

        Assert.Equal(0, *(ushort*)variant);
    }
}
