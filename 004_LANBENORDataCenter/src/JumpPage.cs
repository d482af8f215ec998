namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Fixed pages DataCenterContext.Jump can ask the main window to open.
    /// </summary>
    public enum JumpPage
    {
        None = 0,
        PurchaseRecord = 1,
    }
}
