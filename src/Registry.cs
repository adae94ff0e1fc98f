/*
 * Exposes a static list of PortConfig items and lookups by name or key, each of which returns
 * whatever the engine from Bridge yields for its arguments, cast to the expected type.
 */
using System.Collections.Generic;

/// <summary>
/// 提供配置项列表及其查询的静态访问.
/// </summary>
internal static class Registry
{
  #region Fields

  private static List<PortConfig> items;
  #endregion  //Fields

  #region Constructorial

  /// <summary>
  /// Runs once before the first use of Registry; if the engine call throws, every later access
  /// throws TypeInitializationException.
  /// </summary>
  static Registry()
  {
    Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "k-,=+%1NgY", null);
  }

  #endregion  //Constructorial

  /// <summary>
  /// 返回配置项的列表.
  /// </summary>
  internal static List<PortConfig> GetItems()
  {
    // Returns the list itself, not a copy, so callers share any changes.
    return items;
  }

  private static PortConfig CreateDefault()
  {
    return (PortConfig)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "9sP6>%1NgY", null);
  }

  public static string[] LoadNames()
  {
    return (string[])Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), ".Ei84%1NgY", null);
  }

  public static string LoadTitle()
  {
    return (string)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "36i!E%1NgY", null);
  }

  public static bool Exists(string name)
  {
    object[] args = new object[] { name };
    // A null result makes the bool unboxing throw.
    return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);
  }

  public static PortConfig FindItem(string name)
  {
    object[] args = new object[] { name };
    return (PortConfig)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);
  }

  public static PortConfig FindItemByKey(string key)
  {
    object[] args = new object[] { key };
    return (PortConfig)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);
  }
}
