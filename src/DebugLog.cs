/// <summary>
/// Does nothing; Conditional keeps its calls only in builds that define DEBUG.
/// </summary>
internal sealed class DebugLog
{   
    [System.Diagnostics.Conditional("DEBUG")]
    public static void Log(string idTag)
    {
    }
}
