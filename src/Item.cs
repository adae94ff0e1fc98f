/// <summary>
/// 包含 ID 和名称的项.
/// </summary>
internal sealed class Item
{
  /// <summary>
  /// 获取项的 ID .
  /// </summary>
  public int ID { get; private set; }

  /// <summary>
  /// 获取项的名称.
  /// </summary>
  public string Name { get; private set; }

  #region Constructorial

  /// <summary>
  /// 初始化 <see cref="Item"/> 类的实例.
  /// </summary>
  /// <param name="id">指定项的 ID .</param>
  /// <param name="name">指定项的名称.</param>
  public Item(int id, string name)
  {
    Initialize(id, name);
  }

  #endregion  //Constructorial

  private void Initialize(int id, string name)
  {
    object[] args = new object[] { this, id, name };
    Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "?O.&N%1NgY", args);
  }
}
