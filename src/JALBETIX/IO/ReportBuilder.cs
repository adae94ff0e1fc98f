namespace JALBETIX.IO
{
    /// <summary>
    /// Builds the reports of the main window.
    /// </summary>
    internal sealed class ReportBuilder
    {
    }
}
