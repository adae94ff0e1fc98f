/// <summary>
/// The kind of value that a <see cref="ValueNode"/> holds.
/// </summary>
internal enum ValueKind
{
	Boolean,
	Char,
	SByte,
	Byte,
	Int16,
	UInt16,
	Int32,
	UInt32,
	Int64,
	UInt64,
	Single,
	Double,
	IntPtr,
	UIntPtr,
	Object,
	Enum,
	MethodBase,
	Field,
	Token,
	Array,
	String,
	Struct
}
