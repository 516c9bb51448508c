/*
 * Builds and reads raw 32-bit memory images for the tests: zeroed blocks from Module1.@new,
 * 24-byte strings, vectors with three-pointer headers, and a self-linked tree head with three
 * nodes. Addresses travel as int, so every helper assumes 32-bit pointers. AssertFreed proves a
 * release by getting the same addresses back from @new. That is why the assembly turns off
 * parallel tests: another test allocating at the same time could take a freed block.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static unsafe class Native
{
    internal static int Block(uint size)
    {
        byte* block = (byte*)Module1.@new(size);
        for (uint offset = 0; offset < size; offset++)
        {
            block[offset] = 0;
        }
        return (int)block;
    }

    /// <summary>
    /// Writes the 24-byte string layout: up to 15 characters inline at offset 0 with capacity 15,
    /// otherwise a heap buffer of length+1 bytes whose address sits at offset 0; length goes at 16
    /// and capacity at 20. A 29-character text gets a 30-byte buffer and capacity 29.
    /// </summary>
    internal static void SetString(int at, string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        uint capacity = Math.Max(15u, (uint)bytes.Length);
        byte* buffer = (byte*)at;
        if (capacity >= 16u)
        {
            buffer = (byte*)Module1.@new(capacity + 1u);
            *(int*)at = (int)buffer;
        }
        for (int index = 0; index < bytes.Length; index++)
        {
            buffer[index] = bytes[index];
        }
        buffer[bytes.Length] = 0;
        *(uint*)(at + 16) = (uint)bytes.Length;
        *(uint*)(at + 20) = capacity;
    }

    internal static string Text(int at)
    {
        byte* text = *(uint*)(at + 20) < 16u ? (byte*)at : (byte*)*(int*)at;
        return new string((sbyte*)text, 0, *(int*)(at + 16));
    }

    /// <summary>
    /// The header holds first, last and end; with 24-byte records, count 1 and capacity 2, last is
    /// first+24 and end is first+48, while capacity 0 leaves all three zero.
    /// </summary>
    internal static int Vector(uint recordSize, uint count, uint capacity)
    {
        int vector = Block(12u);
        int first = capacity == 0u ? 0 : Block(recordSize * capacity);
        *(int*)vector = first;
        *(int*)(vector + 4) = first + (int)(recordSize * count);
        *(int*)(vector + 8) = first + (int)(recordSize * capacity);
        return vector;
    }

    internal static int Strings(uint capacity, params string[] texts)
    {
        int vector = Vector(24u, (uint)texts.Length, capacity);
        for (int index = 0; index < texts.Length; index++)
        {
            SetString(*(int*)vector + index * 24, texts[index]);
        }
        return vector;
    }

    internal static string[] Texts(int vector)
    {
        return Enumerable.Range(0, (*(int*)(vector + 4) - *(int*)vector) / 24).Select(index => Text(*(int*)vector + index * 24)).ToArray();
    }

    internal static int Map(uint nodeSize)
    {
        int map = Block(8u);
        int head = Block(nodeSize);
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)(head + 8) = head;
        *(ushort*)(head + 12) = 0x0101;
        *(int*)map = head;
        return map;
    }

    /// <summary>
    /// Hangs nodes[0] from the head's offset 4, with nodes[1] and nodes[2] at its offsets 0 and 8,
    /// which the head's offsets 0 and 8 also name; the children's other links point back at the
    /// head, and the count at map+4 becomes 3.
    /// </summary>
    internal static int[] Grow(int map, uint nodeSize)
    {
        int head = *(int*)map;
        int[] nodes = { Block(nodeSize), Block(nodeSize), Block(nodeSize) };
        foreach (int node in nodes)
        {
            *(int*)node = head;
            *(int*)(node + 4) = nodes[0];
            *(int*)(node + 8) = head;
        }
        *(int*)(nodes[0] + 4) = head;
        *(int*)nodes[0] = nodes[1];
        *(int*)(nodes[0] + 8) = nodes[2];
        *(int*)(head + 4) = nodes[0];
        *(int*)head = nodes[1];
        *(int*)(head + 8) = nodes[2];
        *(int*)(map + 4) = 3;
        return nodes;
    }

    internal static void AssertFreed(uint size, params int[] blocks)
    {
        int[] reused = blocks.Select(block => (int)Module1.@new(size)).ToArray();
        Assert.Equal(blocks.OrderBy(block => block), reused.OrderBy(block => block));
    }

    /// <summary>
    /// Returns a pointer just past a 4-byte prefix holding the byte count, so "ab" gets prefix 4
    /// and a trailing null character.
    /// </summary>
    internal static char* Bstr(string text)
    {
        int block = (int)Module1.@new((uint)(4 + text.Length * 2 + 2));
        *(int*)block = text.Length * 2;
        char* chars = (char*)(block + 4);
        for (int index = 0; index <= text.Length; index++)
        {
            chars[index] = index < text.Length ? text[index] : '\0';
        }
        return chars;
    }
}
