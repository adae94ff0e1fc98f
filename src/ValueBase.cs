/// <summary>
/// A node whose value is no CLR value of its own, such as a token or a field: it boxes as itself
/// and is set from such a box.
/// </summary>
internal abstract class ValueBase : ValueNode
{
	public override object GetBoxedValue()
	{
		return this;
	}

	public override void SetValue(object value)
	{
		SetValue((ValueNode)value);
	}
}
