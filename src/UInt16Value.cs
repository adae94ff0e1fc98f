/*
 * Holds a ushort as a value node; both setters send the incoming value through
 * NumericValue.ToInt64 and narrow the result to 16 bits.
 */
using System;

/// <summary>
/// Represents a UInt16 value.
/// </summary>
internal sealed class UInt16Value : ValueNode
{
	private ushort value;

	public ushort GetValue()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		// In an unchecked context the cast drops the high bits without a range check, so 70000
		// keeps its low 16 bits and becomes 4464.
		this.value = (ushort)NumericValue.ToInt64(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.UInt16;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		UInt16Value copy = new UInt16Value();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
