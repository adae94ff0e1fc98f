/*
 * Wraps an array as a value node; it accepts values only from nodes of array or object kind, and
 * any other kind throws ArgumentOutOfRangeException.
 */
using System;

/// <summary>
/// Represents an Array value.
/// </summary>
internal sealed partial class ArrayNode : ValueNode
{
	public override object GetBoxedValue()
	{
		return values;
	}

	public override void SetValue(object value)
	{
		values = (Array)value;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Array;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		switch (source.GetKind())
		{
		case ValueKind.Array:
		case ValueKind.Object:
			SetValue(source.GetBoxedValue());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	public override ValueNode Clone()
	{
		ArrayNode copy = new ArrayNode();
		// The clone refers to the same array instance, so element changes made through either node
		// show in both.
		copy.values = values;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
