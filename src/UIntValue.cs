/*
 * Holds a 32-bit unsigned value for the ValueNode family and converts other inputs into it.
 * SetValue(object) checks a few boxed numeric types and casts them directly, falling back to
 * Convert for anything else, while SetValue(ValueNode) switches on the other node's kind and reads
 * it through the matching subclass. Clone copies both the value and the value type into a new
 * instance.
 */
using System;

/// <summary>
/// Represents an UInteger value.
/// </summary>
internal sealed class UIntValue : ValueNode
{
    private uint value;

    /// <summary>
    /// Gets the value of this instance.
    /// </summary>
    public uint Value()
    {
        return value;
    }

    /// <summary>
    /// Sets the value of this instance.
    /// </summary>
    public void Value(uint value)
    {
        this.value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UIntValue"/> class.
    /// </summary>
    public UIntValue() 
    {
    }

    public override object GetBoxedValue()
    {
        return Value();
    }

    public override void SetValue(object value)
    {
        // These explicit casts run unchecked by default, so out-of-range values wrap: short -1
        // becomes 4294967295 and long 4294967296 becomes 0.
        if (value is short)
        {
            Value((uint)(short)value);
            return;
        }
        if (value is int)
        {
            Value((uint)(int)value);
            return;
        }
        if (value is long)
        {
            Value((uint)(long)value);
            return;
        }
        if (value is ulong)
        {
            Value((uint)(ulong)value);
            return;
        }
        // Floating values truncate toward zero, so 3.9 becomes 3.
        if (value is float)
        {
            Value((uint)(float)value);
            return;
        }
        if (value is double)
        {
            Value((uint)(double)value);
            return;
        }
        // Other types such as byte, sbyte, bool, decimal or string go through Convert.ToUInt32,
        // which throws OverflowException for negative or too large values instead of wrapping.
        Value(Convert.ToUInt32(value));
    }

    #region ICloneable Members

    /// <summary>
    /// Create a new object that is a copy of the current instance.
    /// </summary>
    /// <returns>A new object that is a copy of this instance.</returns>
    public override ValueNode Clone()
    {
        UIntValue copy = new UIntValue();
        copy.Value(value);
        copy.SetValueType(GetValueType());
        return copy;
    }

    #endregion

    public override ValueKind GetKind()
    {
        return ValueKind.UInt32;
    }

    public override ValueNode SetValue(ValueNode other)
    {
        // The value type is replaced before the switch, so an unsupported kind throws
        // ArgumentOutOfRangeException after that change has already been made.
        SetValueType(other.GetValueType());
        // Each case casts other to the class for its kind, so a node whose reported kind and class
        // disagree throws InvalidCastException.
        switch (other.GetKind())
        {
            case ValueKind.Boolean:
                // Convert.ToByte maps true to 1 and false to 0.
                Value((uint)Convert.ToByte(((BoolNode)other).GetBool()));
                break;
            case ValueKind.Byte:
                Value((uint)((ByteValueHolder)other).Value());
                break;
            case ValueKind.Int16:
                Value((uint)((Int16Value)other).GetValue());
                break;
            case ValueKind.Int32:
                Value((uint)((IntValue)other).GetValue());
                break;
            case ValueKind.SByte:
                Value((uint)((SByteValue)other).GetSByte());
                break;
            case ValueKind.UInt16:
                Value((uint)((UInt16Value)other).GetValue());
                break;
            case ValueKind.UInt32:
                Value(((UIntValue)other).Value());
                break;
            case ValueKind.Int64:
                Value((uint)((Int64Value)other).GetLongValue());
                break;
            case ValueKind.UInt64:
                Value((uint)((UInt64Value)other).Value());
                break;
            case ValueKind.Enum:
                // Enum and Object kinds use Convert, which is range-checked, unlike the plain
                // casts in the other cases.
                Value(Convert.ToUInt32(((EnumValueBox)other).GetEnum()));
                break;
            case ValueKind.Object:
                Value(Convert.ToUInt32(((ObjectValue)other).Value()));
                break;
            case ValueKind.IntPtr:
                Value((uint)(int)((IntPtrValue)other).GetPointer());
                break;
            case ValueKind.UIntPtr:
                Value((uint)((UIntPtrValue)other).GetUIntPtrValue());
                break;
            case ValueKind.Single:
                Value((uint)((FloatNode)other).GetValue());
                break;
            case ValueKind.Double:
                Value((uint)((DoubleNode)other).GetValue());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
