/*
 * Checks the tree clearing and destroying routines. Each test builds a head and nodes with Native,
 * calls one routine, then asks the allocator for blocks of the same size to prove which nodes were
 * freed.
 */
using Xunit;

public unsafe class MapTests
{
    [Fact]
    public void InitAchAndClearAchLeaveAnEmptyTree()
    {
        int tree = Native.Block(8u);
        Module1.InitAch((std.ach*)tree);
        int head = *(int*)tree;
        // A fresh head links to itself at offsets 0, 4 and 8, and bytes 12 and 13 both hold 1.
        Assert.Equal(new[] { head, head, head }, new[] { *(int*)head, *(int*)(head + 4), *(int*)(head + 8) });
        Assert.Equal(0x0101, *(ushort*)(head + 12));
        int[] nodes = Native.Grow(tree, 32u);

        Module1.ClearAch((std.ach*)tree);

        Assert.Equal(head, *(int*)tree);
        Assert.Equal(new[] { head, head, head }, new[] { *(int*)head, *(int*)(head + 4), *(int*)(head + 8) });
        Assert.Equal(0, *(int*)(tree + 4));
        // Clearing keeps the head but gives all three 32-byte nodes back to the allocator.
        Native.AssertFreed(32u, nodes);
    }

    [Fact]
    public void ClearAcbFreesTheNodesAndTheHead()
    {
        int tree = Native.Block(8u);
        Module1.InitAch((std.ach*)tree);
        int head = *(int*)tree;
        int[] nodes = Native.Grow(tree, 32u);

        Module1.ClearAcb((std.acb*)tree);

        // Here the head itself is also expected back from a 32-byte request, along with the nodes.
        Native.AssertFreed(32u, head, nodes[0], nodes[1], nodes[2]);
    }

    [Fact]
    public void DestroyXmlNodeListDestroysEveryKey()
    {
        int list = Native.Block(8u);
        int head = (int)Module1.BuyHeadNode((std.pz*)list);
        *(int*)list = head;
        int[] nodes = Native.Grow(list, 48u);
        var keys = new int[3];
        for (int index = 0; index < 3; index++)
        {
            // Each key is 17 characters, over the 15-character inline limit, so SetString
            // allocates an 18-byte buffer whose address keys records.
            Native.SetString(nodes[index] + 16, "node key number " + index);
            keys[index] = *(int*)(nodes[index] + 16);
        }

        Module1.DestroyXmlNodeList((Xml.CXmlNodeList*)list);

        Native.AssertFreed(48u, head, nodes[0], nodes[1], nodes[2]);
        Native.AssertFreed(18u, keys);
    }

    [Fact]
    public void DestroyTreeFreesAPlainTree()
    {
        int tree = Native.Map(24u);
        int head = *(int*)tree;
        int[] nodes = Native.Grow(tree, 24u);

        Module1.DestroyTree((std.zd*)tree);

        Native.AssertFreed(24u, head, nodes[0], nodes[1], nodes[2]);
    }
}
