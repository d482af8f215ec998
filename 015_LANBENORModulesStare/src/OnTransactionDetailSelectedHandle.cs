namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Callback signature that carries one LANBENOR.Model.MonitorItem.
    /// </summary>
    public delegate void OnTransactionDetailSelectedHandle(LANBENOR.Model.MonitorItem item);
}
