using System;

/// <summary>
/// Represents a Double value.
/// </summary>
internal sealed partial class DoubleNode : ValueNode
{
	public double GetValue()
	{
		return value;
	}

	public override object GetBoxedValue()
	{
		return value;
	}

	public override void SetValue(object value)
	{
		this.value = Convert.ToDouble(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Double;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		// Read turns pointer nodes into long or ulong first, and a Boolean true becomes 1.0;
		// non-numeric kinds throw.
		SetValue(NumericValue.Read(source));
		return this;
	}

	public override ValueNode Clone()
	{
		DoubleNode copy = new DoubleNode();
		copy.value = value;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
