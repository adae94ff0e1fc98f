/*
 * Turns CLR values and types into value nodes, reshapes and compares reflected types, and forwards
 * many operations to DynamicInvoker.Invoke. CreateWrapper picks a node class through a fixed order
 * of type checks and then loads the value into it; Int64Value and UIntPtrValue convert from other
 * nodes by switching on the source's kind. The type helpers split array, by-reference and pointer
 * layers into a RankList and then rebuild or compare them. The port, collection, configuration,
 * device and form classes put their arguments, with the instance first where there is one, into an
 * object array and pass it with a key and the resource stream to the engine that Bridge returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using JALBETIX.IO.Ports.Protocol_v1;

internal static class ValueWrapping
{
	/// <summary>
	/// True for T itself or for any class derived from it; for sealed primitives such as int this
	/// means an exact match, and every array type counts as derived from Array.
	/// </summary>
	private static bool IsOrDerives<T>(Type type)
	{
		Type baseType = typeof(T);
		return type == baseType || type.IsSubclassOf(baseType);
	}

	/// <summary>
	/// An existing node comes back unchanged and its type argument is ignored. The order of the
	/// checks matters: Enum and Nullable must come before the ValueType branch, because both are
	/// value types too. Enum and struct results return early with the value already inside; every
	/// other node receives the value through SetValue(object) at the end.
	/// </summary>
	public static ValueNode CreateWrapper(object value, Type type)
	{
		ValueNode node = value as ValueNode;
		if (node != null)
		{
			return node;
		}
		if (type == null)
		{
			// With neither a type nor a value there is nothing to choose by, so the result is an
			// empty object node with no recorded value type.
			if (value == null)
			{
				return new ObjectValue();
			}
			type = value.GetType();
		}
		// Only one non-array layer is removed: int& becomes int, but int** becomes int*, and an
		// array type stays whole so that it reaches the Array branch.
		type = TypeModifiers.UnwrapElementType(type);
		if (type == SpecialTypes.objectType)
		{
			node = new ObjectValue();
			// A value declared as object records its runtime type on the node, such as string for
			// a string value; a bare object instance records nothing.
			if (value != null && value.GetType() != SpecialTypes.objectType)
			{
				node.SetValueType(value.GetType());
			}
		}
		else if (IsOrDerives<Array>(type))
		{
			node = new ArrayNode();
		}
		else if (IsOrDerives<string>(type))
		{
			node = new StringValue();
		}
		else if (IsOrDerives<nint>(type))
		{
			node = new IntPtrValue();
		}
		else if (IsOrDerives<nuint>(type))
		{
			node = new UIntPtrValue();
		}
		else if (IsOrDerives<ulong>(type))
		{
			node = new UInt64Value();
		}
		else if (IsOrDerives<uint>(type))
		{
			node = new UIntValue();
		}
		else if (IsOrDerives<ushort>(type))
		{
			node = new UInt16Value();
		}
		else if (IsOrDerives<long>(type))
		{
			node = new Int64Value();
		}
		else if (IsOrDerives<int>(type))
		{
			node = new IntValue();
		}
		else if (IsOrDerives<short>(type))
		{
			node = new Int16Value();
		}
		else if (IsOrDerives<byte>(type))
		{
			node = new ByteValueHolder();
		}
		else if (IsOrDerives<sbyte>(type))
		{
			node = new SByteValue();
		}
		else if (IsOrDerives<double>(type))
		{
			node = new DoubleNode();
		}
		else if (IsOrDerives<float>(type))
		{
			node = new FloatNode();
		}
		else if (IsOrDerives<bool>(type))
		{
			node = new BoolNode();
		}
		else if (IsOrDerives<char>(type))
		{
			node = new CharNode();
		}
		else if (SpecialTypes.IsNullable(type))
		{
			ObjectValue objectValue = new ObjectValue();
			objectValue.SetValueType(type);
			node = objectValue;
		}
		else
		{
			if (IsOrDerives<Enum>(type))
			{
				Enum enumValue;
				if (value == null)
				{
					// With no value the result is the enum's default instance, whose numeric value
					// is zero even when no member has that value.
					enumValue = (Enum)Activator.CreateInstance(type);
				}
				else if (type == SpecialTypes.enumType && value is Enum)
				{
					enumValue = (Enum)value;
				}
				else
				{
					// Enum.ToObject turns an integral value into the enum type, so 2 becomes the
					// value 2 of that enum whether or not a member is defined for it.
					enumValue = (Enum)Enum.ToObject(type, value);
				}
				node = new EnumValueBox(enumValue);
				return node;
			}
			if (IsOrDerives<ValueType>(type))
			{
				if (value == null)
				{
					object instance;
					if (type == SpecialTypes.voidType)
					{
						// void takes the uninitialized-object path; every other struct gets its
						// default instance, with all fields zero, from Activator.CreateInstance.
						instance = FormatterServices.GetSafeUninitializedObject(SpecialTypes.voidType);
					}
					else
					{
						instance = Activator.CreateInstance(type);
					}
					node = new StructValue(instance);
				}
				else
				{
					// A value of another runtime type is converted where Convert.ChangeType can do
					// it, so int 5 with type decimal becomes 5m; if the conversion throws, the
					// exception is dropped and the original value is stored as it is.
					if (value.GetType() != type)
					{
						try
						{
							value = Convert.ChangeType(value, type);
						}
						catch
						{
						}
					}
					node = new StructValue(value);
				}
				return node;
			}
			node = new ObjectValue();
		}
		// A null value leaves the new node at its default, for example zero in an Int64Value.
		if (value != null)
		{
			node.SetValue(value);
		}
		return node;
	}
}

internal sealed class PortInvoker
{
	/// <summary>
	/// The engine gets the port and an empty second slot; its result is unboxed to bool, and the
	/// text is read back from that slot. Because the read sits in finally, the out parameter is
	/// assigned even when Invoke throws, and an untouched slot gives null text.
	/// </summary>
	internal static bool InvokePortRead(ProSerialPort port, out string text)
	{
		object[] args = new object[2];
		args[0] = port;
		args[1] = null;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		try
		{
			return (bool)engine.Invoke(stream, "INAt0%1NgY", args);
		}
		finally
		{
			text = (string)args[1];
		}
	}

	internal static bool InvokeStringCall(string value)
	{
		object[] args = new object[1];
		args[0] = value;
		return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), string.Empty, args);
	}

	private static int InvokeIntCall(string value)
	{
		object[] args = new object[1];
		args[0] = value;
		return (int)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), string.Empty, args);
	}
}

/// <summary>
/// Stores a field's value object and its FieldInfo; as a ValueBase it boxes as itself.
/// </summary>
internal sealed class FieldValueWrapper : ValueBase
{
	private object value;
	private FieldInfo fieldInfo;

	public object GetValue()
	{
		return value;
	}

	public void SetValue2(object newValue)
	{
		value = newValue;
	}

	public FieldInfo GetFieldInfo()
	{
		return fieldInfo;
	}

	public void SetFieldInfo(FieldInfo newFieldInfo)
	{
		fieldInfo = newFieldInfo;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Field;
	}

	/// <summary>
	/// Copies the value, the FieldInfo and the recorded type only from another field node; any
	/// other kind throws ArgumentOutOfRangeException.
	/// </summary>
	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		ValueKind kind = source.GetKind();
		if (kind == ValueKind.Field)
		{
			SetValue2(((FieldValueWrapper)source).GetValue());
			SetFieldInfo(((FieldValueWrapper)source).GetFieldInfo());
		}
		else
		{
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	public override ValueNode Clone()
	{
		// The copy shares the same value object and FieldInfo references rather than duplicating
		// them.
		FieldValueWrapper copy = new FieldValueWrapper();
		copy.SetValue2(value);
		copy.SetFieldInfo(fieldInfo);
		copy.SetValueType(GetValueType());
		return copy;
	}
}

internal static class TypeModifiers
{
	/// <summary>
	/// Removes every array, by-reference and pointer layer by recursion, so int[,]*&amp; comes back
	/// as int.
	/// </summary>
	public static Type GetUnderlyingType(Type type)
	{
		if (type.IsByRef || type.IsArray || type.IsPointer)
		{
			return GetUnderlyingType(type.GetElementType());
		}
		return type;
	}

	public static Type UnwrapElementType(Type type)
	{
		if (type.HasElementType && !type.IsArray)
		{
			type = type.GetElementType();
		}
		return type;
	}

	/// <summary>
	/// Records layers from the outside in, one entry per layer: for int[,]*&amp; it pushes ByRef,
	/// then Pointer, then Array with rank 2, and it stops at the first type that has none of these
	/// layers.
	/// </summary>
	public static RankList<KeyIndexPair> GetModifierList(Type type)
	{
		RankList<KeyIndexPair> modifiers = new RankList<KeyIndexPair>();
		Type current = type;
		while (true)
		{
			if (current.IsArray)
			{
				KeyIndexPair arrayEntry = default(KeyIndexPair);
				arrayEntry.Key = RankKind.Array;
				arrayEntry.Index = current.GetArrayRank();
				modifiers.Push(arrayEntry);
			}
			else if (current.IsByRef)
			{
				modifiers.Push(new KeyIndexPair { Key = RankKind.ByRef });
			}
			else
			{
				if (!current.IsPointer)
				{
					break;
				}
				modifiers.Push(new KeyIndexPair { Key = RankKind.Pointer });
			}
			current = current.GetElementType();
		}
		return modifiers;
	}

	/// <summary>
	/// Reads suffixes off the end of a type name, pushing ByRef or Pointer for each match and
	/// removing one trailing character each time. It stops at the first ending that matches
	/// neither, so Int32 gives an empty list and no Array entry is ever produced. Entries come out
	/// outermost first, as they do from GetModifierList.
	/// </summary>
	public static RankList<KeyIndexPair> ParseModifiers(string typeName)
	{
		string name = typeName;
		RankList<KeyIndexPair> modifiers = new RankList<KeyIndexPair>();
		while (true)
		{
			if (name.EndsWith(StringStore.Get(-316869102), StringComparison.Ordinal))
			{
				KeyIndexPair byRefEntry = default(KeyIndexPair);
				byRefEntry.Key = RankKind.ByRef;
				modifiers.Push(byRefEntry);
				name = name.Substring(0, name.Length - 1);
				continue;
			}
			if (!name.EndsWith(StringStore.Get(-316869094), StringComparison.Ordinal))
			{
				break;
			}
			modifiers.Push(new KeyIndexPair { Key = RankKind.Pointer });
			name = name.Substring(0, name.Length - 1);
		}
		return modifiers;
	}

	/// <summary>
	/// Pops entries until the list is empty, so the list passed in is used up. The round trip in
	/// the tests shows that Pop returns the last-pushed, innermost layer first: int[,]*&amp; gets
	/// Array rank 2, then Pointer, then ByRef.
	/// </summary>
	public static Type ApplyModifiers(Type type, RankList<KeyIndexPair> modifiers)
	{
		Type result = type;
		while (modifiers.Count > 0)
		{
			KeyIndexPair entry = modifiers.Pop();
			switch (entry.Key)
			{
			case RankKind.Array:
				// Rank 1 calls MakeArrayType() because MakeArrayType(1) makes a rank-1
				// multidimensional array type, which is a different type from a vector such as
				// int[].
				if (entry.Index == 1)
				{
					result = result.MakeArrayType();
				}
				else
				{
					result = result.MakeArrayType(entry.Index);
				}
				break;
			case RankKind.ByRef:
				result = result.MakeByRefType();
				break;
			case RankKind.Pointer:
				result = result.MakePointerType();
				break;
			default:
				break;
			}
		}
		return result;
	}
}

internal static class TypeEquality
{
	/// <summary>
	/// Both null or the same type counts as equal, and exactly one null does not. A by-reference,
	/// pointer or array layer must be on both sides, arrays must match in rank, and the check
	/// recurses into the element types. Constructed generics are reduced to their definitions, so
	/// List&lt;int&gt; equals List&lt;string&gt; and List&lt;&gt;.
	/// </summary>
	public static bool AreTypesEqual(Type first, Type second)
	{
		if (first == second)
		{
			return true;
		}
		if (first == null || second == null)
		{
			return false;
		}
		if (first.IsByRef)
		{
			if (!second.IsByRef)
			{
				return false;
			}
			return AreTypesEqual(first.GetElementType(), second.GetElementType());
		}
		if (second.IsByRef)
		{
			return false;
		}
		if (first.IsPointer)
		{
			if (!second.IsPointer)
			{
				return false;
			}
			return AreTypesEqual(first.GetElementType(), second.GetElementType());
		}
		if (second.IsPointer)
		{
			return false;
		}
		if (first.IsArray)
		{
			if (!second.IsArray)
			{
				return false;
			}
			if (first.GetArrayRank() != second.GetArrayRank())
			{
				return false;
			}
			return AreTypesEqual(first.GetElementType(), second.GetElementType());
		}
		if (second.IsArray)
		{
			return false;
		}
		if (first.IsGenericType && !first.IsGenericTypeDefinition)
		{
			first = first.GetGenericTypeDefinition();
		}
		if (second.IsGenericType && !second.IsGenericTypeDefinition)
		{
			second = second.GetGenericTypeDefinition();
		}
		if (first == second)
		{
			return true;
		}
		return false;
	}
}

internal static class TypeTags
{
	public static TypeTag GetTypeTag(int value)
	{
		// -16777216 is 0xFF000000, so only the top byte survives: 0x06000012 gives 0x06000000,
		// which is MethodDef. A top byte with no named member still comes back as that number.
		return (TypeTag)(value & -16777216);
	}
}

internal sealed class ItemCollection
{
	/// <summary>
	/// The indexer reads and writes this array; while it is null, every index throws.
	/// </summary>
	private ItemSlot[] slots;

	public ItemCollection(int count)
	{
		Initialize(count);
	}

	public ItemSlot this[int index]
	{
		get
		{
			// Bounds failures throw OverflowException and not IndexOutOfRangeException: with two
			// slots, both -1 and 2 fail.
			if (slots == null || index >= slots.Length || index < 0)
			{
				throw new OverflowException();
			}
			return slots[index];
		}
		set
		{
			if (slots == null || index >= slots.Length || index < 0)
			{
				throw new OverflowException();
			}
			slots[index] = value;
		}
	}

	public List<Item> GetEntries()
	{
		object[] args = new object[1];
		args[0] = this;
		return (List<Item>)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), string.Empty, args);
	}

	private void Initialize(int count)
	{
		object[] args = new object[2];
		args[0] = this;
		args[1] = count;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "<=TEJ%1NgY";
		engine.Invoke(stream, key, args);
	}
}

/// <summary>
/// Getters expose the fields, and no code in this class assigns them outside the engine calls that
/// the constructors make. Comparison and the label and range lookups also come from the engine.
/// </summary>
internal sealed class PortConfig : IComparable
{
	private string name;
	private string mark;
	private string code;
	private bool secureAccess;
	private int channelCount;
	private List<ValueRange> ranges;
	private SweepRange format;
	private FrameDecoder decoder;

	public PortConfig(string name, string mark, string code, int channelCount, List<ValueRange> ranges, SweepRange format, FrameDecoder decoder)
	{
		Initialize(name, mark, code, channelCount, ranges, format, decoder);
	}

	public PortConfig(string name, string mark, string code, bool secureAccess, int channelCount, List<ValueRange> ranges, SweepRange format, FrameDecoder decoder)
	{
		Initialize(name, mark, code, secureAccess, channelCount, ranges, format, decoder);
	}

	public string Name
	{
		get
		{
			return name;
		}
	}

	public string Mark
	{
		get
		{
			return mark;
		}
	}

	public string Code
	{
		get
		{
			return code;
		}
	}

	public bool SecureAccess
	{
		get
		{
			return secureAccess;
		}
	}

	public int ChannelCount
	{
		get
		{
			return channelCount;
		}
	}

	/// <summary>
	/// Returns the stored list itself, so changes made through it change this configuration.
	/// </summary>
	public List<ValueRange> Ranges
	{
		get
		{
			return ranges;
		}
	}

	internal SweepRange GetFormat()
	{
		return format;
	}

	internal FrameDecoder GetDecoder()
	{
		return decoder;
	}

	public string[] GetLabels()
	{
		object[] args = new object[1];
		args[0] = this;
		return (string[])Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), string.Empty, args);
	}

	public ValueRange FindRange(string key)
	{
		object[] args = new object[2];
		args[0] = this;
		args[1] = key;
		return (ValueRange)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), string.Empty, args);
	}

	public int CompareTo(object other)
	{
		object[] args = new object[2];
		args[0] = this;
		args[1] = other;
		return (int)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), string.Empty, args);
	}

	private void Initialize(string name, string mark, string code, int channelCount, List<ValueRange> ranges, SweepRange format, FrameDecoder decoder)
	{
		object[] args = new object[8];
		args[0] = this;
		args[1] = name;
		args[2] = mark;
		args[3] = code;
		args[4] = channelCount;
		args[5] = ranges;
		args[6] = format;
		args[7] = decoder;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "\\[i7]%1NgY";
		engine.Invoke(stream, key, args);
	}

	/// <summary>
	/// Same as the other Initialize, except that secureAccess comes after code, which moves every
	/// later argument one slot on.
	/// </summary>
	private void Initialize(string name, string mark, string code, bool secureAccess, int channelCount, List<ValueRange> ranges, SweepRange format, FrameDecoder decoder)
	{
		object[] args = new object[9];
		args[0] = this;
		args[1] = name;
		args[2] = mark;
		args[3] = code;
		args[4] = secureAccess;
		args[5] = channelCount;
		args[6] = ranges;
		args[7] = format;
		args[8] = decoder;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "S@&h;%1NgY";
		engine.Invoke(stream, key, args);
	}
}

/// <summary>
/// Converts every numeric node kind, Boolean, Enum and Object to long; Char and the other kinds
/// throw.
/// </summary>
internal sealed class Int64Value : ValueNode
{
	private long value;

	public long GetLongValue()
	{
		return value;
	}

	public void SetLongValue(long newValue)
	{
		value = newValue;
	}

	public override object GetBoxedValue()
	{
		return GetLongValue();
	}

	/// <summary>
	/// ulong, float and double are cast rather than passed to Convert.ToInt64: the cast wraps
	/// 18446744073709551615 to -1 and truncates 2.7 to 2, while Convert.ToInt64 would throw
	/// OverflowException on the first and round the second to 3.
	/// </summary>
	public override void SetValue(object newValue)
	{
		if (newValue is ulong)
		{
			SetLongValue((long)(ulong)newValue);
			return;
		}
		if (newValue is float)
		{
			SetLongValue((long)(float)newValue);
			return;
		}
		if (newValue is double)
		{
			SetLongValue((long)(double)newValue);
			return;
		}
		SetLongValue(Convert.ToInt64(newValue));
	}

	public override ValueNode Clone()
	{
		Int64Value copy = new Int64Value();
		copy.SetLongValue(value);
		copy.SetValueType(GetValueType());
		return copy;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Int64;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		switch (source.GetKind())
		{
		case ValueKind.Boolean:
			// false becomes 0 and true becomes 1.
			SetLongValue((long)Convert.ToByte(((BoolNode)source).GetBool()));
			break;
		case ValueKind.Byte:
			SetLongValue((long)((ByteValueHolder)source).Value());
			break;
		case ValueKind.Int16:
			SetLongValue((long)((Int16Value)source).GetValue());
			break;
		case ValueKind.Int32:
			SetLongValue((long)((IntValue)source).GetValue());
			break;
		case ValueKind.SByte:
			SetLongValue((long)((SByteValue)source).GetSByte());
			break;
		case ValueKind.UInt16:
			SetLongValue((long)((UInt16Value)source).GetValue());
			break;
		case ValueKind.UInt32:
			SetLongValue((long)((UIntValue)source).Value());
			break;
		case ValueKind.Int64:
			SetLongValue(((Int64Value)source).GetLongValue());
			break;
		case ValueKind.UInt64:
			SetLongValue((long)((UInt64Value)source).Value());
			break;
		case ValueKind.Enum:
			SetLongValue(Convert.ToInt64(((EnumValueBox)source).GetEnum()));
			break;
		case ValueKind.Object:
			// Convert.ToInt64 parses a string such as "12" and rounds a double, unlike the
			// truncating Single and Double cases below.
			SetLongValue(Convert.ToInt64(((ObjectValue)source).Value()));
			break;
		case ValueKind.IntPtr:
			SetLongValue((long)((IntPtrValue)source).GetPointer());
			break;
		case ValueKind.UIntPtr:
			SetLongValue((long)(ulong)((UIntPtrValue)source).GetUIntPtrValue());
			break;
		case ValueKind.Single:
			SetLongValue((long)((FloatNode)source).GetValue());
			break;
		case ValueKind.Double:
			SetLongValue((long)((DoubleNode)source).GetValue());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}

internal static class DeviceQueries
{
	internal static int GetCount()
	{
		return (int)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "W5B)U%1NgY", null);
	}

	internal static bool IsEnabled()
	{
		return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "o\"tqJ%1NgY", null);
	}
}

/// <summary>
/// Accepts UIntPtr, Byte, UInt16, UInt32, Int32, Int64, UInt64, Single, Double, Enum and Object
/// sources; any other kind, such as SByte or IntPtr, throws.
/// </summary>
internal sealed class UIntPtrValue : ValueNode
{
	private nuint value;

	public nuint GetUIntPtrValue()
	{
		return value;
	}

	public void SetUIntPtrValue(nuint newValue)
	{
		value = newValue;
	}

	public override ValueNode Clone()
	{
		UIntPtrValue copy = new UIntPtrValue();
		copy.SetUIntPtrValue(value);
		copy.SetValueType(GetValueType());
		return copy;
	}

	public override object GetBoxedValue()
	{
		return GetUIntPtrValue();
	}

	public override void SetValue(object newValue)
	{
		// The unboxing needs a boxed nuint exactly; a boxed uint or ulong throws
		// InvalidCastException.
		SetUIntPtrValue((nuint)newValue);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.UIntPtr;
	}

	public override ValueNode SetValue(ValueNode source)
	{
		SetValueType(source.GetValueType());
		ValueKind kind = source.GetKind();
		switch (kind)
		{
		case ValueKind.UIntPtr:
			SetUIntPtrValue(((UIntPtrValue)source).GetUIntPtrValue());
			break;
		case ValueKind.Byte:
			SetUIntPtrValue((UIntPtr)(uint)((ByteValueHolder)source).Value());
			break;
		case ValueKind.Int32:
			// A negative int goes through ulong first, so -1 becomes 18446744073709551615 before
			// the conversion to UIntPtr.
			SetUIntPtrValue((UIntPtr)(ulong)((IntValue)source).GetValue());
			break;
		case ValueKind.UInt16:
			SetUIntPtrValue((UIntPtr)(uint)((UInt16Value)source).GetValue());
			break;
		case ValueKind.UInt32:
			SetUIntPtrValue((UIntPtr)((UIntValue)source).Value());
			break;
		case ValueKind.Int64:
			SetUIntPtrValue((UIntPtr)(ulong)((Int64Value)source).GetLongValue());
			break;
		case ValueKind.UInt64:
			SetUIntPtrValue((UIntPtr)((UInt64Value)source).Value());
			break;
		case ValueKind.Object:
			SetUIntPtrValue((nuint)((ObjectValue)source).Value());
			break;
		case ValueKind.Single:
			SetUIntPtrValue((UIntPtr)(ulong)((FloatNode)source).GetValue());
			break;
		case ValueKind.Double:
			SetUIntPtrValue((UIntPtr)(ulong)((DoubleNode)source).GetValue());
			break;
		case ValueKind.Enum:
			// Convert.ToUInt64 throws OverflowException for an enum whose value is negative.
			SetUIntPtrValue(new UIntPtr(Convert.ToUInt64(((EnumValueBox)source).GetEnum())));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}

/// <summary>
/// A form with two labelled combo boxes and confirm and cancel buttons. Its setup, disposal, option
/// steps and handlers each pass the form to the engine under a key of their own, and the handlers
/// also pass the sender and the event arguments.
/// </summary>
public sealed class MainForm2 : Form
{
	private IContainer components;
	private Panel buttonPanel;
	private Button confirmButton;
	private Button cancelButton;
	private TableLayoutPanel layoutPanel;
	private Label firstLabel;
	private Label secondLabel;
	private ComboBox firstComboBox;
	private ComboBox secondComboBox;
	private string firstSelection;
	private string secondSelection;

	public MainForm2()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		object[] args = new object[2];
		args[0] = this;
		args[1] = disposing;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "0HCW6%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void LoadOptions()
	{
		object[] args = new object[1];
		args[0] = this;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "IIIaX%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void RefreshOptions()
	{
		object[] args = new object[1];
		args[0] = this;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "XTo=H%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void ApplyOptions()
	{
		object[] args = new object[1];
		args[0] = this;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = ",lnJd%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void UpdateState()
	{
		object[] args = new object[1];
		args[0] = this;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "TE#H4%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void StoreSelection()
	{
		object[] args = new object[1];
		args[0] = this;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = ":]_+;%1NgY";
		engine.Invoke(stream, key, args);
	}

	/// <summary>
	/// Handlers put the form first and then sender and event arguments, three slots in all.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		object[] args = new object[3];
		args[0] = this;
		args[1] = sender;
		args[2] = e;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "h&Qt9%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void OnConfirmClick(object sender, EventArgs e)
	{
		object[] args = new object[3];
		args[0] = this;
		args[1] = sender;
		args[2] = e;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "ll6KG%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void OnCancelClick(object sender, EventArgs e)
	{
		object[] args = new object[3];
		args[0] = this;
		args[1] = sender;
		args[2] = e;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = ".j#63%1NgY";
		engine.Invoke(stream, key, args);
	}

	private void InitializeComponent()
	{
		object[] args = new object[1];
		args[0] = this;
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		string key = "ReI='%1NgY";
		engine.Invoke(stream, key, args);
	}
}
