/// <summary>
/// The node that a <see cref="FileHeader"/> belongs to.
/// </summary>
internal sealed class FileNode
{
}
