/*
 * Holds a single-precision float as a value node, converting numeric input with Convert.ToSingle.
 */
using System;

/// <summary>
/// Represents a Single value.
/// </summary>
internal sealed partial class FloatNode : ValueNode
{
	public float GetValue()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		// Wider inputs round to the nearest float, so a long of 16777217 is stored as 16777216.
		this.value = Convert.ToSingle(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Single;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		FloatNode copy = new FloatNode();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
