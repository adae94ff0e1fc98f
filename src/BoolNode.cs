/*
 * Holds a Boolean as a value node and converts numeric input with Convert.ToBoolean, so any
 * nonzero number becomes true.
 */
using System;

/// <summary>
/// Represents a Boolean value.
/// </summary>
internal sealed partial class BoolNode : ValueNode
{
	public bool GetBool()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		this.value = Convert.ToBoolean(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Boolean;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		// NumericValue.Read rejects non-numeric kinds such as Char, and a Double node holding 0.5
		// reads as true.
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		BoolNode copy = new BoolNode();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
