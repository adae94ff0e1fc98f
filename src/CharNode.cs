/*
 * Holds a char as a value node; a number becomes the character whose code is its low sixteen bits,
 * so 65 gives 'A'.
 */
using System;

/// <summary>
/// Represents a Char value.
/// </summary>
internal sealed partial class CharNode : ValueNode
{
	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		this.value = (char)NumericValue.ToInt64(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Char;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		// A char source is copied directly because NumericValue.Read has no Char case and would
		// throw.
		if (source.GetKind() == ValueKind.Char)
		{
			value = ((CharNode)source).value;
		}
		else
		{
			SetValue(NumericValue.Read(source));
		}
		return this;
	}

	public override ValueNode Clone()
	{
		CharNode copy = new CharNode();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
