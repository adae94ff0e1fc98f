/*
 * Checks the value-node wrappers through table-driven theories. CreateWrapper must pick a node
 * class for each declared type and return the right boxed value. SetValue must convert a source
 * node's value into the target's kind while copying its type tag. Unsupported source kinds must
 * throw ArgumentOutOfRangeException. The Node helper builds sources whose tag differs from the
 * stored value's runtime type.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class ValueNodeTests
{
    /// <summary>
    /// Each row holds the input value, the declared type, the node class expected and the boxed
    /// value expected back; the declared type, not the value's runtime type, picks the node.
    /// </summary>
    public static IEnumerable<object[]> Families()
    {
        int[] array = { 1, 2 };
        // A null value with no type is expected to land in ObjectValue with a null value.
        yield return new object[] { null, null, typeof(ObjectValue), null };
        yield return new object[] { array, typeof(int[]), typeof(ArrayNode), array };
        yield return new object[] { "text", typeof(string), typeof(StringValue), "text" };
        yield return new object[] { (nint)7, typeof(nint), typeof(IntPtrValue), (nint)7 };
        yield return new object[] { (nuint)7, typeof(nuint), typeof(UIntPtrValue), (nuint)7 };
        // The int 7 declared as ulong must come back as 7UL, so the value is converted to the
        // declared type.
        yield return new object[] { 7, typeof(ulong), typeof(UInt64Value), 7UL };
        yield return new object[] { 7, typeof(uint), typeof(UIntValue), 7U };
        yield return new object[] { 7, typeof(ushort), typeof(UInt16Value), (ushort)7 };
        yield return new object[] { 7, typeof(long), typeof(Int64Value), 7L };
        // Narrowing works too: the long 7L declared as int comes back as int 7.
        yield return new object[] { 7L, typeof(int), typeof(IntValue), 7 };
        yield return new object[] { 7, typeof(short), typeof(Int16Value), (short)7 };
        yield return new object[] { 7, typeof(byte), typeof(ByteValueHolder), (byte)7 };
        yield return new object[] { 7, typeof(sbyte), typeof(SByteValue), (sbyte)7 };
        // Float and double are converted across: 2.5f declared double yields 2.5, and 2.5 declared
        // float yields 2.5f; 2.5 is exact in both.
        yield return new object[] { 2.5f, typeof(double), typeof(DoubleNode), 2.5 };
        yield return new object[] { 2.5, typeof(float), typeof(FloatNode), 2.5f };
        // A nonzero int declared bool is expected to read back as true.
        yield return new object[] { 1, typeof(bool), typeof(BoolNode), true };
        yield return new object[] { 'c', typeof(char), typeof(CharNode), 'c' };
        // Enums are built from their numbers: 5 gives Friday, and null gives the zero member,
        // Sunday.
        yield return new object[] { 5, typeof(DayOfWeek), typeof(EnumValueBox), DayOfWeek.Friday };
        yield return new object[] { null, typeof(DayOfWeek), typeof(EnumValueBox), DayOfWeek.Sunday };
        // Declaring the abstract Enum type keeps the value's own enum member.
        yield return new object[] { DayOfWeek.Monday, typeof(Enum), typeof(EnumValueBox), DayOfWeek.Monday };
        yield return new object[] { 5, typeof(decimal), typeof(StructValue), 5m };
        // A null for a struct type is expected to give that struct's default value.
        yield return new object[] { null, typeof(DateTime), typeof(StructValue), default(DateTime) };
        // A by-ref type is wrapped as its element type, so int& gives an IntValue.
        yield return new object[] { 9, typeof(int).MakeByRefType(), typeof(IntValue), 9 };
    }

    [Theory]
    [MemberData(nameof(Families))]
    public void CreateWrapperGivesEachFamilyItsNodeAndValue(object value, Type type, Type nodeType, object expected)
    {
        ValueNode node = ValueWrapping.CreateWrapper(value, type);

        Assert.IsType(nodeType, node);
        Assert.Equal(expected, node.GetBoxedValue());
    }

    [Fact]
    public void CreateWrapperTreatsObjectNullableAndVoidApart()
    {
        ValueNode boxed = ValueWrapping.CreateWrapper(5, typeof(object));
        ValueNode nullable = ValueWrapping.CreateWrapper(null, typeof(int?));
        ValueNode nothing = ValueWrapping.CreateWrapper(null, typeof(void));
        IntValue node = new IntValue();

        Assert.IsType<ObjectValue>(boxed);
        // Declared as object, the node still reports the value's runtime type int; a nullable
        // keeps int? as its type.
        Assert.Equal(typeof(int), boxed.GetValueType());
        Assert.Equal(5, boxed.GetBoxedValue());
        Assert.IsType<ObjectValue>(nullable);
        Assert.Equal(typeof(int?), nullable.GetValueType());
        Assert.IsType<StructValue>(nothing);
        Assert.IsType(typeof(void), nothing.GetBoxedValue());
        // A value that is already a node is returned as it is, whatever type is declared.
        Assert.Same(node, ValueWrapping.CreateWrapper(node, typeof(string)));
    }

    /// <summary>
    /// Wraps by the value's runtime type, then overwrites the type tag, so a source can carry a tag
    /// unlike its stored value.
    /// </summary>
    private static ValueNode Node(object value, Type tag)
    {
        ValueNode node = ValueWrapping.CreateWrapper(value, value.GetType());
        node.SetValueType(tag);
        return node;
    }

    public static IEnumerable<object[]> Conversions()
    {
        yield return new object[] { new IntValue(), Node(2.7, typeof(double)), 2 };
        // Only the low 32 bits survive: 0x100000002 becomes 2; likewise 300 into a byte gives 300
        // - 256 = 44.
        yield return new object[] { new IntValue(), Node(0x100000002L, typeof(long)), 2 };
        yield return new object[] { new ByteValueHolder(), Node(300, typeof(int)), (byte)44 };
        yield return new object[] { new Int16Value(), Node(-2.9f, typeof(float)), (short)-2 };
        yield return new object[] { new DoubleNode(), Node(ulong.MaxValue, typeof(ulong)), (double)ulong.MaxValue };
        yield return new object[] { new FloatNode(), Node((nint)7, typeof(nint)), 7f };
        yield return new object[] { new UInt16Value(), Node((nuint)65537, typeof(nuint)), (ushort)1 };
        yield return new object[] { new BoolNode(), Node(2, typeof(int)), true };
        yield return new object[] { new CharNode(), Node('x', typeof(char)), 'x' };
        yield return new object[] { new EnumValueBox(DayOfWeek.Sunday), Node(5, typeof(int)), DayOfWeek.Friday };
        yield return new object[] { new Int64Value(), Node(DayOfWeek.Friday, typeof(DayOfWeek)), 5L };
        yield return new object[] { new UIntValue(), Node((ushort)65535, typeof(ushort)), 65535U };
        yield return new object[] { new SByteValue(), Node(true, typeof(bool)), (sbyte)1 };
        yield return new object[] { new StringValue(), Node("s", typeof(object)), "s" };
        yield return new object[] { new ObjectValue(), Node(3, typeof(int)), 3 };
    }

    [Theory]
    [MemberData(nameof(Conversions))]
    public void SetValueConvertsTheValueAndKeepsTheTypeTag(object target, object source, object expected)
    {
        ValueNode result = ((ValueNode)target).SetValue((ValueNode)source);
        ValueNode copy = result.Clone();

        // SetValue writes into the target and returns it; the tag is copied from the source, and
        // Clone keeps both value and tag.
        Assert.Same(target, result);
        Assert.Equal(expected, result.GetBoxedValue());
        Assert.Equal(((ValueNode)source).GetValueType(), result.GetValueType());
        Assert.Equal(expected, copy.GetBoxedValue());
        Assert.Equal(result.GetValueType(), copy.GetValueType());
    }

    [Fact]
    public void PointerTakesTheFunctionPointerOfAMethod()
    {
        MethodBaseValue method = new MethodBaseValue();
        method.SetValue(typeof(ValueNodeTests).GetMethod(nameof(PointerTakesTheFunctionPointerOfAMethod)));

        IntPtrValue pointer = (IntPtrValue)new IntPtrValue().SetValue(method);

        Assert.Equal<IntPtr>(method.GetFunctionPointer(), pointer.GetPointer());
        Assert.NotEqual<IntPtr>(IntPtr.Zero, pointer.GetPointer());
    }

    public static IEnumerable<object[]> Unsupported()
    {
        yield return new object[] { new IntValue(), new StringValue() };
        yield return new object[] { new ByteValueHolder(), new StringValue() };
        yield return new object[] { new StringValue(), new IntValue() };
        yield return new object[] { new ArrayNode(), new StringValue() };
        yield return new object[] { new StructValue(null), new IntValue() };
        yield return new object[] { new MethodBaseValue(), new ObjectValue() };
        yield return new object[] { new TokenValue(), new IntValue() };
        yield return new object[] { new FieldValueWrapper(), new IntValue() };
        yield return new object[] { new UIntPtrValue(), new CharNode() };
    }

    [Theory]
    [MemberData(nameof(Unsupported))]
    public void SetValueFromAnUnsupportedKindThrows(object target, object source)
    {
        Assert.Throws<ArgumentOutOfRangeException>(() => ((ValueNode)target).SetValue((ValueNode)source));
    }
}
