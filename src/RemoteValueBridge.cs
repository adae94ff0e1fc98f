/// <summary>
/// Forwards every operation of RemoteValueBridge to the engine returned by Bridge.GetEngine,
/// passing the stream from Bridge.GetResourceStream, an identifier string and an object array that
/// starts with the instance; the static ParseByteToInt is the exception, and its array holds only
/// the byte. The class keeps no fields. Results come back either as the Invoke return value, cast
/// to the declared type, or through the argument array for ref buffers. The same file adds the
/// null-checking constructor of EnumValueBox and SByteValue, a value node that narrows numeric
/// input or other nodes to a signed byte.
/// </summary>
internal sealed class RemoteValueBridge
{
    /// <summary>
    /// Passes only the instance and returns nothing, and any exception from Invoke reaches the
    /// caller unchanged.
    /// </summary>
    public void SendHeartbeat()
    {
        object[] args = new object[1] { this };

        // The engine and the resource stream are fetched on every call rather than cached in the
        // instance.
        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "8coJ4%1NgY", args);
    }

    /// <summary>
    /// Has the same shape as SendHeartbeat and differs only in the identifier handed to the engine.
    /// </summary>
    public void SendPing()
    {
        object[] args = new object[1] { this };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "/fY91%1NgY", args);
    }

    /// <summary>
    /// Emulates a ref parameter: the buffer travels in slot 1 of the argument array, and the engine
    /// may fill it or put a different array there.
    /// </summary>
    private void ReadBuffer1(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            // This runs in finally, so the caller's variable picks up the slot even when Invoke
            // throws; if the slot holds something other than a byte array, this cast throws
            // InvalidCastException and replaces the original exception.
            buffer = (byte[])args[1];
        }
    }

    /// <summary>
    /// Follows the same contract as ReadBuffer1, with slot 1 written back to the caller's buffer in
    /// finally.
    /// </summary>
    private void ReadBuffer2(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[1];
        }
    }

    /// <summary>
    /// The C# bodies of ReadBuffer1 through ReadBuffer9 are identical, so any difference in effect
    /// between them comes from the engine and not from this code.
    /// </summary>
    private void ReadBuffer3(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            // After this assignment the caller's variable may point to a different array than the
            // one passed in.
            buffer = (byte[])args[1];
        }
    }

    private void ReadBuffer4(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            // Reading slot 1 back matters, because without it an array the engine placed in the
            // slot would be lost to the caller.
            buffer = (byte[])args[1];
        }
    }

    private void ReadBuffer5(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[1];
        }
    }

    /// <summary>
    /// A null buffer is passed through as is, since no check is made here before the call.
    /// </summary>
    private void ReadBuffer6(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[1];
        }
    }

    private void ReadBuffer7(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[1];
        }
    }

    /// <summary>
    /// Returns nothing directly; its only result is the possibly replaced buffer.
    /// </summary>
    private void ReadBuffer8(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[1];
        }
    }

    /// <summary>
    /// Works like ReadBuffer with an index added in slot 1, boxed as an int, so the buffer sits in
    /// slot 2, and slot 2 is the one written back.
    /// </summary>
    private void ReadIndexedBuffer1(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            // Only the buffer is copied back; index is passed by value, so a change the engine
            // makes to slot 1 is not seen by the caller.
            buffer = (byte[])args[2];
        }
    }

    private void ReadIndexedBuffer2(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    /// <summary>
    /// No range check is made on index here, so negative or oversized values reach the engine
    /// unchanged.
    /// </summary>
    private void ReadIndexedBuffer3(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            // Slot 2 must be read back here and not slot 1, because casting the boxed index in
            // slot 1 to byte[] would throw.
            buffer = (byte[])args[2];
        }
    }

    private void ReadIndexedBuffer4(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    /// <summary>
    /// Uses the same three-slot layout as ReadIndexedBuffer1 through ReadIndexedBuffer10.
    /// </summary>
    private void ReadIndexedBuffer5(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    private void ReadIndexedBuffer6(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    private void ReadIndexedBuffer7(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    private void ReadIndexedBuffer8(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    /// <summary>
    /// Its body matches every other ReadIndexedBuffer method line for line.
    /// </summary>
    private void ReadIndexedBuffer9(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    private void ReadIndexedBuffer10(int index, ref byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();

        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[2];
        }
    }

    /// <summary>
    /// The decimal is boxed into slot 1 and the engine's return value becomes the result; a null
    /// return yields null, while a return that is not a byte array makes the cast throw
    /// InvalidCastException.
    /// </summary>
    private byte[] EncodeDecimal(decimal value)
    {
        object[] args = new object[2] { this, value };

        byte[] result = (byte[])Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);

        return result;
    }

    private void ReadBuffer9(ref byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        try
        {
            engine.Invoke(stream, "", args);
        }
        finally
        {
            buffer = (byte[])args[1];
        }
    }

    /// <summary>
    /// Works like EncodeDecimal but takes a string, and a null string is passed through in slot 1
    /// without checks.
    /// </summary>
    private byte[] EncodeString(string value)
    {
        object[] args = new object[2] { this, value };

        byte[] result = (byte[])Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);

        return result;
    }

    /// <summary>
    /// The engine must return a boxed byte exactly: unboxing a boxed int throws
    /// InvalidCastException, and unboxing a null result throws NullReferenceException.
    /// </summary>
    private byte ExtractByte(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        byte result = (byte)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);

        return result;
    }

    /// <summary>
    /// This is the third instance-only call, alongside SendHeartbeat and SendPing, and it returns
    /// nothing.
    /// </summary>
    public void SendAck()
    {
        object[] args = new object[1] { this };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "XWIr^%1NgY", args);
    }

    /// <summary>
    /// Unlike the ReadBuffer methods, the buffer is passed by value and not read back, so only
    /// changes the engine makes inside the array itself reach the caller.
    /// </summary>
    private void WriteBuffer1(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "dZb4P%1NgY", args);
    }

    private void WriteBuffer2(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "LmJS^%1NgY", args);
    }

    /// <summary>
    /// Each of WriteBuffer1 through WriteBuffer9 passes a different identifier string, and that
    /// string is the only thing separating their bodies.
    /// </summary>
    private void WriteBuffer3(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "/sZtX%1NgY", args);
    }

    private void WriteBuffer4(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "ba&_L%1NgY", args);
    }

    private void WriteBuffer5(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, ";NVG\"%1NgY", args);
    }

    /// <summary>
    /// No copy of the array is made before it reaches the engine, so the engine works on the
    /// caller's own array.
    /// </summary>
    private void WriteBuffer6(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "$]ki/%1NgY", args);
    }

    private void WriteBuffer7(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "WK7T#%1NgY", args);
    }

    private void WriteBuffer8(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "8<XMo%1NgY", args);
    }

    /// <summary>
    /// Sends an index and a buffer in slots 1 and 2 and discards any return value; the index
    /// travels boxed as an int.
    /// </summary>
    private void WriteIndexedBuffer1(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "dB*lh%1NgY", args);
    }

    private void WriteIndexedBuffer2(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "m&U[-%1NgY", args);
    }

    private void WriteIndexedBuffer3(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "_ljO\\%1NgY", args);
    }

    /// <summary>
    /// The ten WriteIndexedBuffer methods share this body and differ only in their identifier
    /// strings.
    /// </summary>
    private void WriteIndexedBuffer4(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "%&j^I%1NgY", args);
    }

    private void WriteIndexedBuffer5(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "+fGk]%1NgY", args);
    }

    private void WriteIndexedBuffer6(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "U8nb7%1NgY", args);
    }

    private void WriteIndexedBuffer7(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "JY`he%1NgY", args);
    }

    /// <summary>
    /// Neither index nor buffer is validated here, so null or out-of-range values reach the engine
    /// unchanged.
    /// </summary>
    private void WriteIndexedBuffer8(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "A>]nJ%1NgY", args);
    }

    private void WriteIndexedBuffer9(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "7%k)$%1NgY", args);
    }

    private void WriteIndexedBuffer10(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, ",bkh[%1NgY", args);
    }

    /// <summary>
    /// The engine's result must be a boxed decimal: a boxed double or int makes the unboxing cast
    /// throw InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    private decimal DecodeDecimal(int index, byte[] buffer)
    {
        object[] args = new object[3] { this, index, buffer };

        decimal result = (decimal)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);

        return result;
    }

    /// <summary>
    /// Sits apart from WriteBuffer1 through WriteBuffer8 but is built the same way, with its own
    /// identifier.
    /// </summary>
    private void WriteBuffer9(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        DynamicInvoker engine = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        engine.Invoke(stream, "$Bbl0%1NgY", args);
    }

    /// <summary>
    /// This is a reference cast, so a null result comes back as null, and any result that is not a
    /// string throws InvalidCastException.
    /// </summary>
    private string DecodeString(byte[] buffer)
    {
        object[] args = new object[2] { this, buffer };

        string result = (string)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);

        return result;
    }

    /// <summary>
    /// Because the method is static, the argument array holds only the byte with no instance in
    /// slot 0, and the result must be a boxed int.
    /// </summary>
    public static int ParseByteToInt(byte value)
    {
        object[] args = new object[1] { value };

        int result = (int)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);

        return result;
    }
}

internal sealed partial class EnumValueBox : ValueNode
{
    /// <summary>
    /// The runtime type of this value fixes the enum type that SetValue converts every later number
    /// into.
    /// </summary>
    private System.Enum enumValue;

    public EnumValueBox(System.Enum value)
    {
        // Rejecting null here lets SetValue call enumValue.GetType() without a check; the
        // rejection uses ArgumentException, not ArgumentNullException.
        if (value == null)
        {
            throw new System.ArgumentException();
        }

        enumValue = value;
    }
}

/// <summary>
/// Every setter path, including Clone, ends in SetSByte, so the single field is written in one
/// place only.
/// </summary>
internal sealed class SByteValue : ValueNode
{
    private sbyte sbyteValue;

    public sbyte GetSByte()
    {

        return sbyteValue;
    }

    public void SetSByte(sbyte value)
    {
        sbyteValue = value;
    }

    public override object GetBoxedValue()
    {

        return GetSByte();
    }

    /// <summary>
    /// Tests the boxed type in order and casts integer types, which in the default unchecked
    /// context keeps the low eight bits, so int 200 gives -56 and long 511 gives -1.
    /// </summary>
    public override void SetValue(object value)
    {
        if (value is byte)
        {
            SetSByte((sbyte)(byte)value);
        }
        else
        {
            if (value is short)
            {
                SetSByte((sbyte)(short)value);
            }
            else
            {
                if (value is int)
                {
                    SetSByte((sbyte)(int)value);
                }
                else
                {
                    if (value is long)
                    {
                        SetSByte((sbyte)(long)value);
                    }
                    else
                    {
                        if (value is ushort)
                        {
                            SetSByte((sbyte)(ushort)value);
                        }
                        else
                        {
                            if (value is uint)
                            {
                                SetSByte((sbyte)(uint)value);
                            }
                            else
                            {
                                if (value is ulong)
                                {
                                    SetSByte((sbyte)(ulong)value);
                                }
                                else
                                {
                                    if (value is float)
                                    {
                                        // Floating-point inputs truncate toward zero, so -2.7f
                                        // gives -2.
                                        SetSByte((sbyte)(float)value);
                                    }
                                    else
                                    {
                                        if (value is double)
                                        {
                                            SetSByte((sbyte)(double)value);
                                        }
                                        else
                                        {
                                            // Anything else, including bool, char, decimal, string
                                            // or a boxed sbyte, goes to Convert.ToSByte, which
                                            // throws OverflowException outside -128 to 127 and
                                            // returns 0 for null.
                                            SetSByte(System.Convert.ToSByte(value));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies both the stored byte and the value type onto the new node.
    /// </summary>
    public override ValueNode Clone()
    {
        SByteValue copy = new SByteValue();
        copy.SetSByte(sbyteValue);
        copy.SetValueType(GetValueType());

        return copy;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.SByte;
    }

    /// <summary>
    /// Reads the source through its typed getter instead of NumericValue.Read, so integer kinds
    /// wrap like casts, while Boolean, Enum and Object kinds go through Convert.ToSByte and can
    /// throw OverflowException.
    /// </summary>
    public override ValueNode SetValue(ValueNode other)
    {
        // The value type is copied before the kind check, so when a conversion throws, this node
        // already carries the source's value type but keeps its old value.
        SetValueType(other.GetValueType());
        switch (other.GetKind())
        {
            case ValueKind.Boolean:
                SetSByte(System.Convert.ToSByte(((BoolNode)other).GetBool()));

                break;

            case ValueKind.SByte:
                SetSByte(((SByteValue)other).GetSByte());

                break;

            case ValueKind.Enum:
                // An enum whose underlying value is 200 throws OverflowException here, whereas a
                // UInt32 source holding 200 becomes -56.
                SetSByte(System.Convert.ToSByte(((EnumValueBox)other).GetEnum()));

                break;

            case ValueKind.Byte:
                SetSByte((sbyte)((ByteValueHolder)other).Value());

                break;

            case ValueKind.Int16:
                SetSByte((sbyte)((Int16Value)other).GetValue());

                break;

            case ValueKind.Int32:
                SetSByte((sbyte)((IntValue)other).GetValue());

                break;

            case ValueKind.UInt16:
                SetSByte((sbyte)((UInt16Value)other).GetValue());

                break;

            case ValueKind.UInt32:
                SetSByte((sbyte)((UIntValue)other).Value());

                break;

            case ValueKind.Int64:
                SetSByte((sbyte)((Int64Value)other).GetLongValue());

                break;

            case ValueKind.UInt64:
                // Only the low byte survives, so a UInt64 of 384 keeps 128, which reads as -128.
                SetSByte((sbyte)((UInt64Value)other).Value());

                break;

            case ValueKind.Object:
                SetSByte(System.Convert.ToSByte(((ObjectValue)other).Value()));

                break;

            case ValueKind.IntPtr:
                // The IntPtr is converted to int first, and in a 64-bit process that conversion
                // throws OverflowException when the pointer does not fit in 32 bits.
                SetSByte((sbyte)(int)((IntPtrValue)other).GetPointer());

                break;

            case ValueKind.Single:
                SetSByte((sbyte)((FloatNode)other).GetValue());

                break;

            case ValueKind.Double:
                SetSByte((sbyte)((DoubleNode)other).GetValue());

                break;

            // Char, UIntPtr and every other kind not listed here throw, even though
            // NumericValue.Read would accept UIntPtr.
            default:

                throw new System.ArgumentOutOfRangeException();
        }

        return this;
    }
}
