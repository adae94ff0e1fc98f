using System;

internal abstract class TypedValueBase : ValueBase
{
	private Type valueType;

	public abstract object GetObject();

	public abstract void SetObject(object value);

	public abstract bool IsEqualTo(TypedValueBase value);

	public Type ValueType()
	{
		return valueType;
	}

	public void ValueType(Type value)
	{
		valueType = value;
	}
}
