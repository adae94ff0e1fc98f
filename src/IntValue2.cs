using System;

/// <summary>
/// Represents an Integer value.
/// </summary>
internal sealed class IntValue2 : ValueBase
{
    private int value;

    /// <summary>
    /// Gets the value of this instance.
    /// </summary>
    public int Value()
    {
        return value;
    }

    /// <summary>
    /// Sets the value of this instance.
    /// </summary>
    public void Value(int value)
    {
        this.value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="IntValue2"/> class.
    /// </summary>
    public IntValue2() 
    {
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Token;
    }

    public override ValueNode SetValue(ValueNode other)
    {
        SetValueType(other.GetValueType());
        ValueKind kind = other.GetKind();
        if (kind == ValueKind.Token)
        {
            Value(((IntValue2)other).Value());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    #region ICloneable Members

    /// <summary>
    /// Create a new object that is a copy of the current instance.
    /// </summary>
    /// <returns>A new object that is a copy of this instance.</returns>
    public override ValueNode Clone()
    {
        IntValue2 copy = new IntValue2();
        copy.Value(value);
        copy.SetValueType(GetValueType());
        return copy;
    }

    #endregion
}
