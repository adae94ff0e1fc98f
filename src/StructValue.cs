/*
 * Keeps a boxed struct as a value node and takes it from struct or object nodes, together with
 * their recorded value type.
 */
using System;

/// <summary>
/// Represents a boxed value of a struct type.
/// </summary>
internal sealed class StructValue : ValueNode
{
	private object value;

	public StructValue(object value)
	{
		this.value = value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		this.value = value;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Struct;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		switch (source.GetKind())
		{
		case ValueKind.Struct:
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
		// The copy gets the same boxed object reference, so original and clone share one box
		// rather than holding two.
		StructValue copy = new StructValue(value);
		copy.SetValueType(GetValueType());
		return copy;
	}
}
