namespace LANBENOR.DataCenter
{
    public interface IViewActiveContext
    {
        /// <summary>
        /// Shows the views that belong to the window with this uuid.
        /// </summary>
        void ShowView(string uuid);
    }
}
