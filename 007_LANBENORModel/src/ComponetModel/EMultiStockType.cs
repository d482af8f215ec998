namespace LANBENOR.Model.ComponetModel
{
    public enum EMultiStockType
    {
        /// <summary>
        /// Local is 0 and so the default; values follow declaration order.
        /// </summary>
        Local,
        Global,
        KeyBot
    }
}
