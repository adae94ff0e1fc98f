using System;

/// <summary>
/// Reads numeric nodes and boxed numbers for the nodes that convert between them.
/// </summary>
internal static class NumericValue
{
	/// <summary>
	/// Returns the value of a node of a numeric kind as a boxed number; other kinds are not supported.
	/// </summary>
	public static object Read(ValueNode source)
	{
		switch (source.GetKind())
		{
		case ValueKind.Boolean:
		case ValueKind.SByte:
		case ValueKind.Byte:
		case ValueKind.Int16:
		case ValueKind.UInt16:
		case ValueKind.Int32:
		case ValueKind.UInt32:
		case ValueKind.Int64:
		case ValueKind.UInt64:
		case ValueKind.Single:
		case ValueKind.Double:
		case ValueKind.Enum:
		case ValueKind.Object:
			return source.GetBoxedValue();
		case ValueKind.IntPtr:
			return (long)((IntPtrValue)source).GetPointer();
		case ValueKind.UIntPtr:
			return (ulong)((UIntPtrValue)source).GetUIntPtrValue();
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Returns the bits of a boxed integer, or the whole part of a boxed float, as a cast would,
	/// so that a narrower type keeps the low bits.
	/// </summary>
	public static long ToInt64(object value)
	{
		if (value is ulong)
		{
			return (long)(ulong)value;
		}
		if (value is float || value is double)
		{
			return (long)Convert.ToDouble(value);
		}
		return Convert.ToInt64(value);
	}
}
