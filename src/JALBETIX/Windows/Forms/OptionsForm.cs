namespace JALBETIX.Windows.Forms
{
    /// <summary>
    /// The options window of the main window.
    /// </summary>
    public sealed class OptionsForm : System.Windows.Forms.Form
    {
    }
}
