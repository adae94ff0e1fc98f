/// <summary>
/// Holds eight integer fields describing a sweep, each read through a public getter with a private
/// setter. Values arrive once through the constructor, which passes them to Initialize. Both the
/// static constructor and Initialize forward to the shared invoker with the resource stream and a
/// string key, and Initialize also passes the instance and all six arguments. For seven of the
/// fields a negative value means the bound is absent, which the matching Has method tests. Count
/// has no such check.
/// </summary>
sealed internal class SweepRange
{
    public static int Counter;
    private int start;
    private int end;
    private int step;
    private int count;
    private int limit;
    private int offset;
    private int lead;
    private int tail;

    /// <summary>
    /// Runs once per type, before the first instance is built or a static member is used, so it
    /// comes before every Initialize call.
    /// </summary>
    static SweepRange()
    {
        DynamicInvoker invoker = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        invoker.Invoke(stream, "SAbsK%1NgY", null);
    }

    public SweepRange(int first,
        int second,
        int third,
        int fourth,
        int fifth,
        int sixth)
    {
        Initialize(
        first,
        second,
        third,
        fourth,
        fifth,
        sixth
         ) ;
    }

    public int Start()
    {
        return start;
    }

    private void Start(int value)
    {
        start = value;
    }

    public int End()
    {
        return end;
    }

    private void End(int value)
    {
        end = value;
    }

    public int Step()
    {
        return step;
    }

    private void Step(int value)
    {
        step = value;
    }

    public int Count()
    {
        return count;
    }

    private void Count(int value)
    {
        count = value;
    }

    public int Limit()
    {
        return limit;
    }

    private void Limit(int value)
    {
        limit = value;
    }

    public int Offset()
    {
        return offset;
    }

    private void Offset(int value)
    {
        offset = value;
    }

    public int Lead()
    {
        return lead;
    }

    private void Lead(int value)
    {
        lead = value;
    }

    public int Tail()
    {
        return tail;
    }

    private void Tail(int value)
    {
        tail = value;
    }

    private void Initialize(int first,
        int second,
        int third,
        int fourth,
        int fifth,
        int sixth)
    {
        // The instance goes first and the six arguments follow in constructor order, so the
        // invoked routine receives them by position. Reordering this array would shift every
        // value.
        object[] args = new object[] { this,
        first,
        second,
        third,
        fourth,
        fifth,
        sixth
         } ;
        DynamicInvoker invoker = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        invoker.Invoke(stream, "^WI#s%1NgY", args);
    }

    /// <summary>
    /// Zero counts as present: a Start of 0 gives true, while a Start of -1 gives false.
    /// </summary>
    public bool HasStart()
    {
        return Start() >= 0;
    }

    public bool HasEnd()
    {
        return End() >= 0;
    }

    public bool HasStep()
    {
        return Step() >= 0;
    }

    public bool HasLimit()
    {
        return Limit() >= 0;
    }

    public bool HasOffset()
    {
        return Offset() >= 0;
    }

    public bool HasLead()
    {
        return Lead() >= 0;
    }

    public bool HasTail()
    {
        return Tail() >= 0;
    }

    /// <summary>
    /// Passes only the instance, under its own key, with no bound values.
    /// </summary>
    private void Update()
    {
        DynamicInvoker invoker = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        invoker.Invoke(stream, "Z,I1`%1NgY", new object[] { this });
    }
}
