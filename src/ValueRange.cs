/// <summary>
/// A range of values of a <see cref="PortConfig"/>.
/// </summary>
internal sealed class ValueRange
{
}
