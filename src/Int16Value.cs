/*
 * Holds a 16-bit signed integer as a value node, keeping the low sixteen bits of any numeric
 * input.
 */
using System;

/// <summary>
/// Represents an Int16 value.
/// </summary>
internal sealed class Int16Value : ValueNode
{
	private short value;

	public short GetValue()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		// The cast wraps after ToInt64: 70000 gives 4464, 40000 gives -25536, and 2.9 gives 2.
		this.value = (short)NumericValue.ToInt64(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Int16;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		Int16Value copy = new Int16Value();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
