using System;

/// <summary>
/// Represents a metadata token.
/// </summary>
internal sealed class TokenValue : ValueBase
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
    /// Initializes a new instance of the <see cref="TokenValue"/> class.
    /// </summary>
    public TokenValue() 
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
            Value(((TokenValue)other).Value());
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
        TokenValue copy = new TokenValue();
        copy.Value(value);
        copy.SetValueType(GetValueType());
        return copy;
    }

    #endregion
}
