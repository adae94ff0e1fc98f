// Stand-in for the engine's caller: it runs no hidden body. A call changes no argument and
// returns what a body that did nothing would leave: null where the calling stub has no result
// or its result is a reference type, else the default value of the stub's result type.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

internal sealed class DynamicInvoker
{
    private readonly ScriptEngine engine;

    public DynamicInvoker(ScriptEngine engine)
    {
        this.engine = engine;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Invoke(Stream resource, string key, object[] args)
    {
        MethodInfo stub = CallingStub() as MethodInfo;
        if (stub == null || stub.ReturnType == typeof(void))
        {
            return null;
        }
        return ValueWrapping.CreateWrapper(null, stub.ReturnType).GetBoxedValue();
    }

    private static MethodBase CallingStub()
    {
        foreach (StackFrame frame in new StackTrace().GetFrames())
        {
            MethodBase method = frame.GetMethod();
            Type type = method.DeclaringType;
            if (type != typeof(DynamicInvoker) && type != typeof(ScriptEngine))
            {
                return method;
            }
        }
        return null;
    }
}
