namespace LANBENOR.Model.ComponetModel
{
    public enum EMultiStockType
    {
        /// <summary>
        /// Local is 0 and so the default; values follow declaration order.
        /// </summary>
        Local,
        Global,
        KeyBot,
        // Kinds the multi-stock module and its senders use (new values).
        多档小图 = 3,
        多档叠加 = 4,
        窗口通知 = 5,
        // 014's plate menu sends the group's stocks from the selected one (paged as 多档小图); the
        // keyboard wizard sends one stock for the page shown (placed as 窗口通知 places it).
        Smart = 多档小图,
        EditStock = 窗口通知,
        SubOrderNewStock = 8,
        ZT = 9, // 015 (limit-up transaction detail)
    }
}
