namespace JALBETIX.Windows.Forms
{
    /// <summary>
    /// The options window of the main window.
    /// </summary>
    public sealed class MainForm4 : System.Windows.Forms.Form
    {
    }
}
