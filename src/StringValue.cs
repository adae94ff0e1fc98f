/*
 * Wraps one string as a value node and copies it from string or object nodes, together with their
 * recorded value type.
 */
using System;

/// <summary>
/// Represents a String value.
/// </summary>
internal sealed class StringValue : ValueNode
{
	private string value;

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		// A null value is stored as is; any other non-string object makes the cast throw
		// InvalidCastException.
		this.value = (string)value;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.String;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		switch (source.GetKind())
		{
		case ValueKind.String:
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
		StringValue copy = new StringValue();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
