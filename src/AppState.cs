using System;
using System.ComponentModel;

internal sealed class AppState
{
	public delegate void StateHandler();

	private static StateHandler started;

	private static StateHandler stopped;

	public static bool IsEnabled;

	public static PortConfig Config;

	public static ValueRange Logger;

	public static GridSettings Cache;

	public static RadioState Formatter;

	public static ItemCollection Context;

	public static string Version;

	public static byte[][] Keys;

	public static string ProductName;

	public static readonly string Copyright;

	static AppState()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "W<s%E%1NgY", null);
	}

	public static void AddStarted(StateHandler handler)
	{
		StateHandler current;
		StateHandler value = started;
		do
		{
			current = value;
			StateHandler updated = (StateHandler)Delegate.Combine(current, handler);
			value = global::System.Threading.Interlocked.CompareExchange(ref started, updated, current);
		}
		while ((object)value != current);
	}

	public static void RemoveStarted(StateHandler handler)
	{
		StateHandler current;
		StateHandler value = started;
		do
		{
			current = value;
			StateHandler updated = (StateHandler)Delegate.Remove(current, handler);
			value = global::System.Threading.Interlocked.CompareExchange(ref started, updated, current);
		}
		while ((object)value != current);
	}

	public static void AddStopped(StateHandler handler)
	{
		StateHandler current;
		StateHandler value = stopped;
		do
		{
			current = value;
			StateHandler updated = (StateHandler)Delegate.Combine(current, handler);
			value = global::System.Threading.Interlocked.CompareExchange(ref stopped, updated, current);
		}
		while ((object)value != current);
	}

	public static void RemoveStopped(StateHandler handler)
	{
		StateHandler current;
		StateHandler value = stopped;
		do
		{
			current = value;
			StateHandler updated = (StateHandler)Delegate.Remove(current, handler);
			value = global::System.Threading.Interlocked.CompareExchange(ref stopped, updated, current);
		}
		while ((object)value != current);
	}

	public static void Start()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "*<ci^%1NgY", null);
	}

	public static void Stop()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "NWfh%%1NgY", null);
	}

	public static void RaiseStarting(object sender, CancelEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "mf<h-%1NgY", new object[2] { sender, e });
	}

	public static void RaiseStarted(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "TE#B2%1NgY", new object[2] { sender, e });
	}

	public static void Reset()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "X98qB%1NgY", null);
	}
}
