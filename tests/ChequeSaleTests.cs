/*
 * Tests the cheque-sale sorting and moving helpers on 504-byte records laid out in native blocks;
 * the sort key is the string record at 56, compared in ordinal order. The partition,
 * median-of-three and heap tests check only the order of the keys. The assign and copy tests check
 * that strings and vectors change owner and leave the source empty, while plain fields are copied.
 */
using System.Linq;
using Xunit;

public unsafe class ChequeSaleTests
{
    /// <summary>
    /// Lays the records side by side, 504 bytes apart, and sets only each key.
    /// </summary>
    private static int Sales(params string[] keys)
    {
        int first = Native.Block(504u * (uint)keys.Length);
        for (int index = 0; index < keys.Length; index++)
        {
            Native.SetString(first + index * 504 + 56, keys[index]);
        }
        return first;
    }

    private static string[] Keys(int first, int count)
    {
        return Enumerable.Range(0, count).Select(index => Native.Text(first + index * 504 + 56)).ToArray();
    }

    /// <summary>
    /// Checks the max-heap rule: the key at (index - 1) / 2 is never less than the key at index.
    /// </summary>
    private static void AssertHeap(string[] keys)
    {
        for (int index = 1; index < keys.Length; index++)
        {
            Assert.True(string.CompareOrdinal(keys[(index - 1) / 2], keys[index]) >= 0, string.Join(",", keys));
        }
    }

    [Fact]
    public void PartitionChequeSalesGathersThePivotKeys()
    {
        string[] keys = { "sale e", "sale b", "sale h", "sale c", "sale e", "sale i", "sale a", "sale e", "sale a" };
        int first = Sales(keys);
        int range = Native.Block(8u);

        // The 8-byte block receives the begin and end of the range of records equal to the pivot.
        Module1.PartitionChequeSales((std.abf*)range, (Protocol.ChequeSale*)first, (Protocol.ChequeSale*)(first + 9 * 504), new o.__l43.yj());

        int pivotFirst = (*(int*)range - first) / 504;
        int pivotLast = (*(int*)(range + 4) - first) / 504;
        string[] sorted = Keys(first, 9);
        // The three "sale e" keys form the equal range, with smaller keys before it and larger
        // keys after it, and the set of keys is unchanged.
        Assert.Equal(3, pivotLast - pivotFirst);
        Assert.All(sorted.Skip(pivotFirst).Take(3), key => Assert.Equal("sale e", key));
        Assert.All(sorted.Take(pivotFirst), key => Assert.True(string.CompareOrdinal(key, "sale e") < 0));
        Assert.All(sorted.Skip(pivotLast), key => Assert.True(string.CompareOrdinal(key, "sale e") > 0));
        Assert.Equal(keys.OrderBy(key => key, System.StringComparer.Ordinal), sorted.OrderBy(key => key, System.StringComparer.Ordinal));
    }

    [Fact]
    public void MedianOfThreeChequeSalesOrdersThem()
    {
        int first = Sales("sale c", "sale a", "sale b");

        Module1.MedianOfThreeChequeSales((Protocol.ChequeSale*)first, (Protocol.ChequeSale*)(first + 504), (Protocol.ChequeSale*)(first + 1008), new l.__l2.yk());

        Assert.Equal(new[] { "sale a", "sale b", "sale c" }, Keys(first, 3));
    }

    [Fact]
    public void HeapFunctionsKeepTheHeapOrder()
    {
        int first = Sales("sale h", "sale f", "sale g", "sale c", "sale e", "sale a", "sale b");
        int last = Sales("sale b");

        // Pops the top: the hole at 0 among the first six records is filled, and "sale b" from
        // last is placed. Dropping "sale h" from h, f, g, c, e, a and adding b leaves a, b, c, e,
        // f, g in heap order.
        Module1.AdjustChequeSaleHeap((Protocol.ChequeSale*)first, 0, 6, (Protocol.ChequeSale*)last, new o.__l43.yj());

        string[] popped = Keys(first, 6);
        AssertHeap(popped);
        Assert.Equal(new[] { "sale a", "sale b", "sale c", "sale e", "sale f", "sale g" }, popped.OrderBy(key => key));

        int pushed = Sales("sale z");
        // Pushes "sale z" into the hole at index 6 above top 0; as the largest key, it has to end
        // at the root.
        Module1.PushChequeSaleHeap((Protocol.ChequeSale*)first, 6, 0, (Protocol.ChequeSale*)pushed, new l.__l2.yk());

        string[] heap = Keys(first, 7);
        AssertHeap(heap);
        Assert.Equal("sale z", heap[0]);
    }

    /// <summary>
    /// The offsets of the fifteen string records inside a cheque sale.
    /// </summary>
    private static readonly int[] stringOffsets = { 8, 32, 56, 104, 176, 200, 228, 252, 276, 304, 328, 352, 376, 404, 472 };

    [Fact]
    public void AssignChequeSaleMovesEveryPart()
    {
        int source = Native.Block(504u);
        int target = Native.Block(504u);
        foreach (int offset in stringOffsets)
        {
            Native.SetString(source + offset, "cheque sale field at " + offset);
        }
        int lines = Native.Strings(2u, "ukraine", "ukraine line of some length");
        // Copies the begin, end and capacity words of a two-string vector into the sale at 460.
        System.Buffer.MemoryCopy((void*)lines, (void*)(source + 460), 12, 12);
        foreach (int offset in new[] { 80, 88, 128, 136, 144, 152, 160, 168 })
        {
            *(double*)(source + offset) = offset / 8.0;
        }
        foreach (int offset in new[] { 96, 428, 436, 440, 444, 452 })
        {
            *(int*)(source + offset) = offset;
        }
        foreach (int offset in new[] { 100, 224, 432, 496 })
        {
            *(byte*)(source + offset) = 1;
        }

        Module1.AssignChequeSale((Protocol.ChequeSale*)target, (Protocol.ChequeSale*)source);

        Assert.All(stringOffsets, offset => Assert.Equal("cheque sale field at " + offset, Native.Text(target + offset)));
        Assert.All(stringOffsets, offset => Assert.Equal("", Native.Text(source + offset)));
        Assert.Equal(new[] { "ukraine", "ukraine line of some length" }, Native.Texts(target + 460));
        Assert.Equal(0, *(int*)(source + 460));
        // The doubles were set to offset / 8, so offset 80 reads 10.0 and offset 168 reads 21.0.
        Assert.Equal(new[] { 10.0, 11.0, 16.0, 17.0, 18.0, 19.0, 20.0, 21.0 }, new[] { 80, 88, 128, 136, 144, 152, 160, 168 }.Select(offset => *(double*)(target + offset)));
        Assert.Equal(new[] { 96, 428, 436, 440, 444, 452 }, new[] { 96, 428, 436, 440, 444, 452 }.Select(offset => *(int*)(target + offset)));
        Assert.Equal(new byte[] { 1, 1, 1, 1 }, new[] { 100, 224, 432, 496 }.Select(offset => *(byte*)(target + offset)));
    }

    [Fact]
    public void CopyStringsMovesARange()
    {
        int source = *(int*)Native.Strings(3u, "one", "two", "three strings moved along");
        int target = *(int*)Native.Strings(3u, "a", "b", "c");

        // Moves three 24-byte strings; the returned end lies 72 bytes past target.
        std.at* end = Module1.CopyStrings((std.at*)source, (std.at*)(source + 72), (std.at*)target);

        Assert.Equal(target + 72, (int)end);
        Assert.Equal(new[] { "one", "two", "three strings moved along" }, new[] { 0, 24, 48 }.Select(offset => Native.Text(target + offset)));
        Assert.Equal(new[] { "", "", "" }, new[] { 0, 24, 48 }.Select(offset => Native.Text(source + offset)));
    }

    [Fact]
    public void RoundToDigitsRoundsHalfAwayFromZero()
    {
        // 2.34567 to three digits gives 2.346, the negative value mirrors it, and 7.6 to zero
        // digits gives 8.
        Assert.Equal(2.346, Module1.RoundToDigits(2.34567, 3u), 9);
        Assert.Equal(-2.346, Module1.RoundToDigits(-2.34567, 3u), 9);
        Assert.Equal(8.0, Module1.RoundToDigits(7.6, 0u));
    }
}
