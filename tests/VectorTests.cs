/*
 * Tests Module1's vector routines on hand-built records: commands with nested parameter vectors,
 * tax and VAT items, payment types and strings. Builders write each record layout through Native,
 * and readers flatten records into strings so whole vectors compare in one Assert.Equal. The tests
 * check contents, whether storage was reused or replaced, deep copies, zeroed headers after moves
 * and destroys, and the size limits on allocation and growth.
 */
using System;
using System.Linq;
using Xunit;

public unsafe class VectorTests
{
    private static readonly string[] open = { "open", "Opens a fiscal register shift", "cashier", "till" };

    private static readonly string[] close = { "close", "Closes", "report" };

    /// <summary>
    /// Each 64-byte command holds 0x5c4a at 0, the name at 4, the description at 28 and, at 52, the
    /// header of a vector of 100-byte parameters; array entries after the first two become
    /// parameters, so open gets two and close one.
    /// </summary>
    private static int Commands(uint capacity, params string[][] commands)
    {
        int vector = Native.Vector(64u, (uint)commands.Length, capacity);
        for (int index = 0; index < commands.Length; index++)
        {
            int command = *(int*)vector + index * 64;
            *(int*)command = 0x5c4a;
            Native.SetString(command + 4, commands[index][0]);
            Native.SetString(command + 28, commands[index][1]);
            string[] parameters = commands[index].Skip(2).ToArray();
            int required = Native.Vector(100u, (uint)parameters.Length, (uint)parameters.Length);
            for (int number = 0; number < parameters.Length; number++)
            {
                int parameter = *(int*)required + number * 100;
                string[] texts = { parameters[number], "string", "0", parameters[number] + " is required by the command" };
                for (int field = 0; field < 4; field++)
                {
                    Native.SetString(parameter + 4 + field * 24, texts[field]);
                }
            }
            // Only the 12-byte header is copied in, so the command's header points at the
            // parameter storage the loop just filled.
            Buffer.MemoryCopy((void*)required, (void*)(command + 52), 12, 12);
        }
        return vector;
    }

    private static string[] Command(int command)
    {
        int first = *(int*)(command + 52);
        int count = (*(int*)(command + 56) - first) / 100;
        // Flattened form: name, description, the value at offset 0 in decimal, then four texts per
        // parameter, where index/4 picks the parameter and index%4 its field, so index 5 is field
        // 1 of parameter 1.
        return new[] { Native.Text(command + 4), Native.Text(command + 28), (*(int*)command).ToString() }
            .Concat(Enumerable.Range(0, count * 4).Select(index => Native.Text(first + index / 4 * 100 + 4 + index % 4 * 24)))
            .ToArray();
    }

    private static string[][] Read(int vector)
    {
        return Enumerable.Range(0, (*(int*)(vector + 4) - *(int*)vector) / 64).Select(index => Command(*(int*)vector + index * 64)).ToArray();
    }

    [Fact]
    public void AssignSupportedCommandsCopiesIntoNewStorage()
    {
        int source = Commands(2u, open, close);
        int target = Native.Vector(64u, 0u, 0u);

        Module1.AssignSupportedCommands((std.tg*)target, (std.tg*)source);

        Assert.Equal(Read(source), Read(target));
        // The empty target gets room for exactly two records, since end minus first is 128 bytes.
        Assert.Equal(2, (*(int*)(target + 8) - *(int*)target) / 64);
        // Changing the source's description and first parameter name afterwards must leave the
        // target's texts as they were, which shows the strings and the nested vector were copied,
        // not shared.
        Native.SetString(*(int*)source + 28, "changed");
        Native.SetString(*(int*)(*(int*)source + 52) + 4, "changed");
        Assert.Equal("Opens a fiscal register shift", Native.Text(*(int*)target + 28));
        Assert.Equal("cashier", Native.Text(*(int*)(*(int*)target + 52) + 4));
    }

    [Fact]
    public void AssignSupportedCommandsShrinksALongerVector()
    {
        int source = Commands(2u, open, close);
        int target = Commands(3u, close, close, open);
        int storage = *(int*)target;

        Module1.AssignSupportedCommands((std.tg*)target, (std.tg*)source);

        Assert.Equal(Read(source), Read(target));
        // With enough capacity the target keeps its storage, and the leftover third record at
        // offset 128 is emptied: its description reads empty and its parameter vector's first
        // pointer is zero.
        Assert.Equal(storage, *(int*)target);
        Assert.Equal("", Native.Text(storage + 128 + 28));
        Assert.Equal(0, *(int*)(storage + 128 + 52));
    }

    [Fact]
    public void AssignSupportedCommandsFillsAShorterVectorWithRoom()
    {
        int source = Commands(2u, open, close);
        int target = Commands(4u, close);
        int storage = *(int*)target;

        Module1.AssignSupportedCommands((std.tg*)target, (std.tg*)source);

        Assert.Equal(Read(source), Read(target));
        Assert.Equal(storage, *(int*)target);
    }

    /// <summary>
    /// Records start with 0x7a and hold a string at 8, a double at 32, a string at 40 and a ushort
    /// at 64; a 104-byte VAT record adds a byte at 72, a double at 80, a byte at 88 and a double at
    /// 96.
    /// </summary>
    private static int TaxItems(uint recordSize, uint count, uint capacity, string name)
    {
        int vector = Native.Vector(recordSize, count, capacity);
        for (int index = 0; index < count; index++)
        {
            int item = *(int*)vector + index * (int)recordSize;
            *(int*)item = 0x7a;
            Native.SetString(item + 8, name + " tax group " + index);
            *(double*)(item + 32) = 0.2 * index;
            Native.SetString(item + 40, name + index);
            *(ushort*)(item + 64) = (ushort)(0x0100 + index);
            *(byte*)(item + 72) = 1;
            *(double*)(item + 80) = 12.5 * index;
            *(byte*)(item + 88) = 1;
            *(double*)(item + 96) = 100.25 + index;
        }
        return vector;
    }

    private static string[] Items(int vector, int recordSize)
    {
        // For 72-byte records only the fields up to offset 64 are compared, and the tail part of
        // the text is left empty.
        return Enumerable.Range(0, (*(int*)(vector + 4) - *(int*)vector) / recordSize).Select(index => *(int*)vector + index * recordSize)
            .Select(item => string.Join("|", *(int*)item, Native.Text(item + 8), *(double*)(item + 32), Native.Text(item + 40), *(ushort*)(item + 64),
                recordSize == 72 ? "" : string.Join("|", *(byte*)(item + 72), *(double*)(item + 80), *(byte*)(item + 88), *(double*)(item + 96))))
            .ToArray();
    }

    [Fact]
    public void AssignVatDataRangeCopiesIntoNewStorage()
    {
        int source = TaxItems(104u, 2u, 2u, "vat");
        int target = Native.Vector(104u, 0u, 0u);

        Module1.AssignVatDataRange((std.te*)target, (Protocol.CashRegisterVatData*)*(int*)source, 2u);

        Assert.Equal(Items(source, 104), Items(target, 104));
        // Different first pointers show the range went into newly allocated storage.
        Assert.NotEqual(*(int*)source, *(int*)target);
    }

    [Fact]
    public void AssignTaxItemRangeOverwritesAVectorOfTheSameSize()
    {
        int source = TaxItems(72u, 2u, 2u, "source");
        int target = TaxItems(72u, 2u, 2u, "target");
        int storage = *(int*)target;

        Module1.AssignTaxItemRange((std.th*)target, (Protocol.FiscalRegisterTaxItem*)*(int*)source, 2u);

        Assert.Equal(Items(source, 72), Items(target, 72));
        Assert.Equal(storage, *(int*)target);
    }

    [Fact]
    public void EmplaceBackStringAppendsWithinAndPastCapacity()
    {
        int vector = Native.Strings(2u, "a first string of some length");
        int storage = *(int*)vector;
        int second = Native.Strings(1u, "second", "third string, past the capacity");

        std.at* added = Module1.EmplaceBackString((std.fc*)vector, (std.at*)*(int*)second);
        // The first append fits the spare slot of capacity 2, so it lands at the old storage plus
        // one 24-byte record.
        Assert.Equal(storage + 24, (int)added);
        added = Module1.EmplaceBackString((std.fc*)vector, (std.at*)(*(int*)second + 24));

        // The second append finds the vector full, so the storage moves and the new element sits
        // at the new first plus 48, after the two older strings; the source strings stay as they
        // were, so they were copied rather than moved from.
        Assert.NotEqual(storage, *(int*)vector);
        Assert.Equal(*(int*)vector + 48, (int)added);
        Assert.Equal(new[] { "a first string of some length", "second", "third string, past the capacity" }, Native.Texts(vector));
        Assert.Equal(new[] { "second", "third string, past the capacity" }, Native.Texts(second));
    }

    [Fact]
    public void EmplaceBackSupportedCommandGrowsAFullVector()
    {
        int vector = Commands(1u, close);
        int source = Commands(1u, open);

        var added = Module1.EmplaceBackSupportedCommand((std.tg*)vector, (Protocol.SupportedCommand*)*(int*)source);

        // Capacity 1 is already full, so the element lands at offset 64 of the new storage, and
        // the vector then matches a freshly built close-then-open pair.
        Assert.Equal(*(int*)vector + 64, (int)added);
        Assert.Equal(Read(Commands(2u, close, open)), Read(vector));
    }

    /// <summary>
    /// Each 56-byte payment record holds a name at 4, a description at 28 and index+1 at 52.
    /// </summary>
    private static int PaymentTypes(uint count, uint capacity)
    {
        int vector = Native.Vector(56u, count, capacity);
        for (int index = 0; index < count; index++)
        {
            int info = *(int*)vector + index * 56;
            Native.SetString(info + 4, "cash" + index);
            Native.SetString(info + 28, "Cash payment, kind " + index);
            *(int*)(info + 52) = index + 1;
        }
        return vector;
    }

    [Fact]
    public void EmplaceBackPaymentTypeInfoAllocatesForAnEmptyVector()
    {
        int vector = Native.Vector(56u, 0u, 0u);
        int source = PaymentTypes(1u, 1u);

        var added = Module1.EmplaceBackPaymentTypeInfo((std.ti*)vector, (Protocol.FiscalRegisterPaymentTypeInfo*)*(int*)source);

        // From an all-zero header the append allocates, puts the element at the new first pointer
        // and sets last 56 bytes past it.
        Assert.Equal(*(int*)vector, (int)added);
        Assert.Equal(*(int*)vector + 56, *(int*)(vector + 4));
        Assert.Equal("cash0", Native.Text((int)added + 4));
        Assert.Equal("Cash payment, kind 0", Native.Text((int)added + 28));
        Assert.Equal(1, *(int*)((int)added + 52));
    }

    [Fact]
    public void MoveFunctionsHandOverTheStorage()
    {
        int target = Native.Strings(1u, "old");
        int source = Native.Strings(2u, "moved", "a moved string of some length");
        int storage = *(int*)source;

        Module1.MoveAssignVector((std.fc*)target, (std.fc*)source);
        // Moving a vector into itself must keep its contents rather than empty it.
        Module1.MoveAssignVector((std.fc*)target, (std.fc*)target);

        Assert.Equal(storage, *(int*)target);
        Assert.Equal(new[] { "moved", "a moved string of some length" }, Native.Texts(target));
        Assert.Equal(new[] { 0, 0, 0 }, new[] { *(int*)source, *(int*)(source + 4), *(int*)(source + 8) });

        int document = Native.Block(16u);
        // Passing target minus 4 makes the source document's vector at offset 4 be the target
        // header, so the move hands that storage to the new document's offset 4.
        Module1.MoveAssignAgentDocument((Protocol.AgentDocument*)document, (Protocol.AgentDocument*)(target - 4));
        Assert.Equal(storage, *(int*)(document + 4));
        Assert.Equal(0, *(int*)target);

        int constructed = Native.Block(12u);
        // Constructing by move into zeroed memory takes the storage and zeroes the source's first
        // pointer.
        Module1.MoveConstructVector((std.fc*)constructed, (std.fc*)(document + 4));
        Assert.Equal(new[] { "moved", "a moved string of some length" }, Native.Texts(constructed));
        Assert.Equal(0, *(int*)(document + 4));
    }

    [Fact]
    public void DestroyVectorsLeaveTheirPointersZero()
    {
        int commands = Commands(2u, open, close);
        int parameters = Native.Block(12u);
        // The parameter and document vectors are set up by copying 12-byte headers into fresh
        // blocks, so each destroy routine finds a header at the offset it reads.
        Buffer.MemoryCopy((void*)(*(int*)Commands(1u, open) + 52), (void*)parameters, 12, 12);
        int document = Native.Block(16u);
        Buffer.MemoryCopy((void*)Native.Strings(2u, "a", "document line"), (void*)(document + 4), 12, 12);
        int vat = TaxItems(104u, 2u, 3u, "vat");
        int tax = TaxItems(72u, 2u, 2u, "tax");
        int payments = PaymentTypes(2u, 2u);

        Module1.DestroySupportedCommandVector((std.tg*)commands);
        Module1.DestroyRequiredParameterVector((std.tk*)parameters);
        Module1.DestroyAgentDocument((Protocol.AgentDocument*)document);
        Module1.DestroyVatDataVector((std.te*)vat);
        Module1.DestroyTaxItemVector((std.th*)tax);
        Module1.DestroyPaymentTypeVector((std.ti*)payments);

        foreach (int vector in new[] { commands, parameters, document + 4, vat, tax, payments })
        {
            Assert.Equal(new[] { 0, 0, 0 }, new[] { *(int*)vector, *(int*)(vector + 4), *(int*)(vector + 8) });
        }
    }

    [Fact]
    public void DestroyRangesEmptyTheRecordsStrings()
    {
        int commands = *(int*)Commands(2u, open, close);
        int payments = *(int*)PaymentTypes(2u, 2u);

        // Each range covers two records: 128 bytes is two commands and 112 bytes two payment
        // types.
        Module1.DestroySupportedCommandRange((Protocol.SupportedCommand*)commands, (Protocol.SupportedCommand*)(commands + 128), null);
        Module1.DestroyPaymentTypeInfoRange((Protocol.FiscalRegisterPaymentTypeInfo*)payments, (Protocol.FiscalRegisterPaymentTypeInfo*)(payments + 112), null);

        // Offsets 68 and 92, and 60 and 84, are the same two strings in each second record.
        Assert.All(new[] { commands + 4, commands + 28, commands + 68, commands + 92, payments + 4, payments + 28, payments + 60, payments + 84 },
            text => Assert.Equal("", Native.Text(text)));
        Assert.Equal(0, *(int*)(commands + 52));
    }

    [Fact]
    public void AllocationAndGrowthStopAtTheirMaximum()
    {
        // 67108864 is 2^26, and at 64 bytes each that makes 2^32, which overflows 32 bits, so the
        // largest command count is 67108863; for 56-byte payment records the limit is 76695844, as
        // 56 × 76695845 exceeds 2^32 − 1.
        Assert.Throws<InvalidOperationException>(() => Module1.AllocateCommands(null, 67108864u));
        Assert.Throws<InvalidOperationException>(() => Module1.AllocatePaymentTypes(null, 76695845u));
        int vector = Native.Block(12u);
        *(int*)vector = 0x10000000;
        *(int*)(vector + 8) = unchecked(0x10000000 + 64 * 60000000);
        // The unchecked end pointer wraps in 32 bits, so the header describes a capacity of
        // 60000000 records; asking for one more must return exactly the maximum count, so growth
        // is capped there.
        Assert.Equal(67108863u, Module1.CalculateGrowth((std.tg*)vector, 60000001u));
        *(int*)(vector + 8) = unchecked(0x10000000 + 56 * 60000000);
        Assert.Equal(76695844u, Module1.CalculatePaymentTypeGrowth((std.ti*)vector, 60000001u));
    }
}
