namespace ZenviNo
{
    /// <summary>
    /// The operation that a variable applies to its two operands.
    /// </summary>
    public enum VaOpera
    {
        add,
        sub,
        mul,
        div
    }
}
