/// <summary>
/// What a <see cref="SessionFactory"/> creates.
/// </summary>
internal sealed class ValueCategory
{
}
