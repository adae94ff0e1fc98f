using System;

/// <summary>
/// The types that <see cref="ValueWrapping.CreateWrapper"/> treats apart from their families.
/// </summary>
internal static class SpecialTypes
{
	/// <summary>
	/// A value declared as object keeps its own type on the node.
	/// </summary>
	public static readonly Type objectType = typeof(object);

	/// <summary>
	/// A value declared as Enum itself, not as an enum type, is taken as it is.
	/// </summary>
	public static readonly Type enumType = typeof(Enum);

	/// <summary>
	/// The value type that has no instance to create.
	/// </summary>
	public static readonly Type voidType = typeof(void);

	/// <summary>
	/// Returns whether the type is a nullable value type, which boxes as null or as its underlying value.
	/// </summary>
	public static bool IsNullable(Type type)
	{
		return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
	}
}
