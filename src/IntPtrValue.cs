using System;

internal sealed class IntPtrValue : ValueNode
{
	private nint pointer;

	public nint GetPointer()
	{
		return pointer;
	}

	public void SetPointer(nint value)
	{
		pointer = value;
	}

	public override ValueNode Clone()
	{
		IntPtrValue copy = new IntPtrValue();
		copy.SetPointer(pointer);
		copy.SetValueType(GetValueType());
		return copy;
	}

	public override object GetBoxedValue()
	{
		return GetPointer();
	}

	public override void SetValue(object value)
	{
		SetPointer((nint)value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.IntPtr;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		ValueKind kind = source.GetKind();
		switch (kind)
		{
		case ValueKind.IntPtr:
			SetPointer(((IntPtrValue)source).GetPointer());
			break;
		case ValueKind.Byte:
			SetPointer((IntPtr)(int)((ByteValueHolder)source).Value());
			break;
		case ValueKind.Int16:
			SetPointer((IntPtr)(int)((Int16Value)source).GetValue());
			break;
		case ValueKind.Int32:
			SetPointer((IntPtr)((IntValue)source).GetValue());
			break;
		case ValueKind.SByte:
			SetPointer((IntPtr)(int)((SByteValue)source).GetSByte());
			break;
		case ValueKind.UInt16:
			SetPointer((IntPtr)(int)((UInt16Value)source).GetValue());
			break;
		case ValueKind.UInt32:
			SetPointer((IntPtr)(long)((UIntValue)source).Value());
			break;
		case ValueKind.Int64:
			SetPointer((IntPtr)((Int64Value)source).GetLongValue());
			break;
		case ValueKind.UInt64:
			SetPointer((IntPtr)(long)((UInt64Value)source).Value());
			break;
		case ValueKind.Object:
			SetPointer((nint)((ObjectValue)source).Value());
			break;
		case ValueKind.Single:
			SetPointer((IntPtr)(long)((FloatNode)source).GetValue());
			break;
		case ValueKind.Enum:
			SetPointer(new IntPtr(Convert.ToInt64(((EnumValueBox)source).GetEnum())));
			break;
		case ValueKind.Double:
			SetPointer((IntPtr)(long)((DoubleNode)source).GetValue());
			break;
		case ValueKind.MethodBase:
		{
			MethodBaseValue method = (MethodBaseValue)source;
			SetPointer(method.GetFunctionPointer());
			break;
		}
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
