using System;

/// <summary>
/// Represents an Object value.
/// </summary>
internal sealed class ObjectValue : ValueNode
{
    private object value;

    /// <summary>
    /// Gets the value of this instance.
    /// </summary>
    public object Value() {
        return value;
    }

    /// <summary>
    /// Sets the value of this instance.
    /// </summary>
    public void Value(object value) {
        this.value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ObjectValue"/> class.
    /// </summary>
    public ObjectValue() {
    }

    public override object GetBoxedValue() {
        return Value();
    }

    public override void SetValue(object value) {
        Value(value);
    }

    public override ValueKind GetKind() {
        return ValueKind.Object;
    }

    public override ValueNode SetValue(ValueNode other) {
        SetValueType(other.GetValueType());
        Value(other.GetBoxedValue());
        return this;
    }

    /// <summary>
    /// Create a new object that is a copy of the current instance.
    /// </summary>
    /// <returns>A new object that is a copy of this instance.</returns>
    public override ValueNode Clone() {
        ObjectValue copy = new ObjectValue();
        copy.Value(value);
        copy.SetValueType(GetValueType());
        return copy;
    }
}
