using System;

internal sealed class IntValue : ValueNode
{
	private int storedValue;

	public int GetValue()
	{
		return storedValue;
	}

	public void SetValue(int value)
	{
		storedValue = value;
	}

	public override object GetBoxedValue()
	{
		return GetValue();
	}

	public override void SetValue(object value)
	{
		if (value is long)
		{
			SetValue((int)(long)value);
		}
		else if (value is ushort)
		{
			SetValue((ushort)value);
		}
		else if (value is uint)
		{
			SetValue((int)(uint)value);
		}
		else if (value is ulong)
		{
			SetValue((int)(ulong)value);
		}
		else if (value is float)
		{
			SetValue((int)(float)value);
		}
		else if (value is double)
		{
			SetValue((int)(double)value);
		}
		else
		{
			SetValue(Convert.ToInt32(value));
		}
	}

	public override ValueNode Clone()
	{
		IntValue copy = new IntValue();
		copy.SetValue(storedValue);
		copy.SetValueType(GetValueType());
		return copy;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Int32;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		switch (source.GetKind())
		{
		case ValueKind.Boolean:
			SetValue(Convert.ToByte(((BoolNode)source).GetBool()));
			break;
		case ValueKind.Byte:
			SetValue((int)((ByteValueHolder)source).Value());
			break;
		case ValueKind.Int16:
			SetValue((int)((Int16Value)source).GetValue());
			break;
		case ValueKind.Int32:
			SetValue(((IntValue)source).GetValue());
			break;
		case ValueKind.SByte:
			SetValue((int)((SByteValue)source).GetSByte());
			break;
		case ValueKind.UInt16:
			SetValue((int)((UInt16Value)source).GetValue());
			break;
		case ValueKind.Int64:
			SetValue((int)((Int64Value)source).GetLongValue());
			break;
		case ValueKind.Enum:
			SetValue(Convert.ToInt32(((EnumValueBox)source).GetEnum()));
			break;
		case ValueKind.Object:
			SetValue(Convert.ToInt32(((ObjectValue)source).Value()));
			break;
		case ValueKind.IntPtr:
			SetValue((int)((IntPtrValue)source).GetPointer());
			break;
		case ValueKind.UIntPtr:
			SetValue((int)(uint)((UIntPtrValue)source).GetUIntPtrValue());
			break;
		case ValueKind.Single:
			SetValue((int)((FloatNode)source).GetValue());
			break;
		case ValueKind.Double:
			SetValue((int)((DoubleNode)source).GetValue());
			break;
		case ValueKind.UInt64:
			SetValue((int)((UInt64Value)source).Value());
			break;
		case ValueKind.UInt32:
			SetValue((int)((UIntValue)source).Value());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
