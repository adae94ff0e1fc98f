using System;

/// <summary>
/// Represents a value of an enum type; the node keeps that type when it is set.
/// </summary>
internal sealed partial class EnumValueBox : ValueNode
{
	public Enum GetEnum()
	{
		return enumValue;
	}

	public override object GetBoxedValue()
	{
		return enumValue;
	}

	public override void SetValue(object value)
	{
		enumValue = (Enum)Enum.ToObject(enumValue.GetType(), value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Enum;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		EnumValueBox copy = new EnumValueBox(enumValue);
		copy.SetValueType(GetValueType());
		return copy;
	}
}
