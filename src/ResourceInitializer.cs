/// <summary>
/// Runs one invoker call on the shared resource stream and passes no arguments.
/// </summary>
internal static class ResourceInitializer
{
    internal static void Initialize()
    {
        DynamicInvoker invoker = Bridge.GetEngine();
        System.IO.Stream stream = Bridge.GetResourceStream();
        invoker.Invoke(stream, "JqOUE%1NgY", null);
    }
}
