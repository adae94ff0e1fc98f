/*
 * Holds a byte as a value node, converting any numeric input by keeping its low eight bits.
 */
using System;

/// <summary>
/// Represents a Byte value.
/// </summary>
internal sealed class ByteValueHolder : ValueNode
{
	private byte value;

	public byte Value()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		// ToInt64 first truncates floats toward zero, then the byte cast wraps, so 300 gives 44,
		// -1 gives 255 and 3.9 gives 3.
		this.value = (byte)NumericValue.ToInt64(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Byte;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		ByteValueHolder copy = new ByteValueHolder();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
