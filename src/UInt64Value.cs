/*
 * Holds a ulong as a value node; both setters send the incoming value through NumericValue.ToInt64
 * and reinterpret it as unsigned.
 */
using System;

/// <summary>
/// Represents a UInt64 value.
/// </summary>
internal sealed class UInt64Value : ValueNode
{
	private ulong value;

	public ulong Value()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		// In an unchecked context the bits are kept as they are, so -1 becomes
		// 18446744073709551615.
		this.value = (ulong)NumericValue.ToInt64(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.UInt64;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		UInt64Value copy = new UInt64Value();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
