/// <summary>
/// The table that a metadata token points into: the top byte of the token.
/// </summary>
internal enum TypeTag
{
	Module = 0x00000000,
	TypeRef = 0x01000000,
	TypeDef = 0x02000000,
	FieldDef = 0x04000000,
	MethodDef = 0x06000000,
	MemberRef = 0x0a000000,
	TypeSpec = 0x1b000000,
	MethodSpec = 0x2b000000,
	String = 0x70000000
}
