/*
 * Holds a reflected method as a value node; it accepts assignment only from another node of
 * MethodBase kind and throws ArgumentOutOfRangeException for every other kind.
 */
using System;
using System.Reflection;

/// <summary>
/// Represents a method; a pointer node takes its function pointer.
/// </summary>
internal sealed class MethodBaseValue : ValueNode
{
	private MethodBase method;

	public IntPtr GetFunctionPointer()
	{
		// Resolves the method's runtime handle to its native entry point, so the method field must
		// already be set.
		return method.MethodHandle.GetFunctionPointer();
	}

	public override object GetBoxedValue()
	{
		return method;
	}

	public override void SetValue(object value)
	{
		method = (MethodBase)value;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.MethodBase;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		if (source.GetKind() == ValueKind.MethodBase)
		{
			method = ((MethodBaseValue)source).method;
		}
		else
		{
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	public override ValueNode Clone()
	{
		MethodBaseValue copy = new MethodBaseValue();
		copy.method = method;
		copy.SetValueType(GetValueType());
		return copy;
	}
}
