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
			SetPointer(((IntPtrValue)(object)source).GetPointer());
			break;
		case ValueKind.Byte:
			SetPointer((IntPtr)(int)((ByteValueHolder)(object)source).Value());
			break;
		case ValueKind.Int16:
			SetPointer((IntPtr)(int)((Int16Value)(object)source).GetValue());
			break;
		case ValueKind.Int32:
			SetPointer((IntPtr)((IntValue)(object)source).GetValue());
			break;
		case ValueKind.SByte:
			SetPointer((IntPtr)(int)((SByteValue)(object)source).GetSByte());
			break;
		case ValueKind.UInt16:
			SetPointer((IntPtr)(int)((UInt16Value)(object)source).GetValue());
			break;
		case ValueKind.UInt32:
			SetPointer((IntPtr)(long)((UIntValue)(object)source).Value());
			break;
		case ValueKind.Int64:
			SetPointer((IntPtr)((Int64Value)(object)source).GetLongValue());
			break;
		case ValueKind.UInt64:
			SetPointer((IntPtr)(long)((UInt64Value)(object)source).Value());
			break;
		case ValueKind.Object:
			SetPointer((nint)((ObjectValue)(object)source).Value());
			break;
		case ValueKind.Single:
			SetPointer((IntPtr)(long)((FloatNode)(object)source).GetValue());
			break;
		case ValueKind.Enum:
			SetPointer(new IntPtr(Convert.ToInt64((object)((EnumValueBox)(object)source).GetEnum())));
			break;
		case ValueKind.Double:
			SetPointer((IntPtr)(long)((DoubleNode)(object)source).GetValue());
			break;
		case ValueKind.MethodBase:
		{
			MethodBaseValue method = (MethodBaseValue)(object)source;
			SetPointer(method.GetFunctionPointer());
			break;
		}
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
