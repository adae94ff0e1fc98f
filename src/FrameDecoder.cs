/// <summary>
/// The decoder of the frames of a <see cref="PortConfig"/>.
/// </summary>
internal sealed class FrameDecoder
{
}
