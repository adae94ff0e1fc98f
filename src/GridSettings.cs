/// <summary>
/// The settings of the grid, kept in <see cref="AppState.Cache"/>.
/// </summary>
internal sealed class GridSettings
{
}
