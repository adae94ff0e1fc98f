using System.Collections.Generic;

/// <summary>
/// The modifiers of a type, outermost pushed first, so that they pop innermost first.
/// </summary>
internal sealed class RankList<T> : Stack<T>
{
}

/// <summary>
/// The kind of a type modifier.
/// </summary>
internal enum RankKind
{
	Array,
	ByRef,
	Pointer
}
