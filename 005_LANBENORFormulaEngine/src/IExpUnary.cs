namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// A one-operand expression whose result is a single value or string.
    /// </summary>
    public interface IExpUnary : IExpUnaryBase
    {
    }
}
