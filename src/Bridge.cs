/*
 * Hands out the shared script engine and an embedded resource stream, which the forms and Registry
 * pass with an identifier and arguments to DynamicInvoker.Invoke.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

internal sealed class Bridge
{
    private static ScriptEngine engine;

    /// <summary>
    /// Each thread opens and caches its own stream.
    /// </summary>
    [ThreadStatic]
    private static Stream resourceStream;

    /// <summary>
    /// Synchronized stops concurrent first calls from creating two engines.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static DynamicInvoker GetEngine()
    {
        if (engine != null)
        {
            return new DynamicInvoker(engine);
        }
        engine = new ScriptEngine();
        return new DynamicInvoker(engine);
    }

    public static Stream GetResourceStream()
    {
        if (resourceStream != null)
        {
            return resourceStream;
        }
        resourceStream = typeof(Bridge).Assembly.GetManifestResourceStream("07345e104a4244c394c9e7e7c1445be8");
        return resourceStream;
    }
}
