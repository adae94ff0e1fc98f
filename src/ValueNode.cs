/// <summary>
/// Abstract base for typed value holders: it stores a System.Type, while subclasses report their
/// kind, expose their value boxed, accept a new value and clone themselves. Each of the shown
/// subclasses keeps a single typed field, and ArrayNode holds a System.Array.
/// </summary>
internal abstract class ValueNode {
    private System.Type valueType;
    public System.Type GetValueType() {
        return valueType;
    }
    public void SetValueType(System.Type value) {
        valueType = value;
    }
    public abstract ValueKind GetKind();
    public abstract object GetBoxedValue();
    public abstract void SetValue(object value);
    /// <summary>
    /// Unlike the object overload, this one takes another node and returns a node.
    /// </summary>
    public abstract ValueNode SetValue(ValueNode value);
    public abstract ValueNode Clone();
}

internal sealed partial class ArrayNode : ValueNode {
    private System.Array values;
}

internal sealed partial class BoolNode : ValueNode {
    private bool value;
}

internal sealed partial class CharNode : ValueNode {
    private char value;
}

internal sealed partial class DoubleNode : ValueNode {
    private double value;
}

internal sealed partial class FloatNode : ValueNode {
    private float value;
}

internal struct KeyIndexPair {
    public RankKind Key;
    public int Index;
}

internal abstract class SessionFactory {
    public abstract ValueCategory Create();
}

internal interface IReaderProvider {
    IRecordCursor GetReader();
}

internal interface IFlushable {
    void Flush();
}

internal interface IRecordCursor {
    bool Advance();
    object ReadValue();
    void Reset();
}
