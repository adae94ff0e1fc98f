/// <summary>
/// Keeps seven plain fields of radio state behind paired methods, where each name is overloaded as
/// a no-argument getter and a one-argument setter. The constructor passes the new instance to the
/// shared invoker through Initialize, so the starting values come from that call and not from field
/// initializers. Save passes the same instance to the invoker again under a different key.
/// </summary>
internal sealed class RadioState
{
    private bool enabled;
    private int index;
    private bool visible;
    private string title;
    private int width;
    private int timeout;
    private int mode;

    public RadioState()
    {
        Initialize();
    }

    public bool Enabled()
    {
        return enabled;
    }
    public void Enabled(bool value)
    {
        enabled = value;
    }

    public int Index()
    {
        return index;
    }
    public void Index(int value)
    {
        index = value;
    }

    public bool Visible()
    {
        return visible;
    }
    public void Visible(bool value)
    {
        visible = value;
    }

    public string Title()
    {
        return title;
    }
    public void Title(string value)
    {
        title = value;
    }

    public int Width()
    {
        return width;
    }
    public void Width(int value)
    {
        width = value;
    }

    public int Timeout()
    {
        return timeout;
    }
    public void Timeout(int value)
    {
        timeout = value;
    }

    public int Mode()
    {
        return mode;
    }
    public void Mode(int value)
    {
        mode = value;
    }

    public void Save()
    {
        DynamicInvoker invoker = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        invoker.Invoke(stream, "d0L-k%1NgY", new object[] { this });
    }

    /// <summary>
    /// Runs before the constructor returns, so any getter reads whatever this call left in the
    /// fields.
    /// </summary>
    private void Initialize()
    {
        DynamicInvoker invoker = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        invoker.Invoke(stream, "U^.A>%1NgY", new object[] { this });
    }
}
