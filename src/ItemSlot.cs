/// <summary>
/// A slot of an <see cref="ItemCollection"/>.
/// </summary>
internal sealed class ItemSlot
{
}
