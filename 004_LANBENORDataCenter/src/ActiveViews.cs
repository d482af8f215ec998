namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The views of the windows: the shell sets ViewActiveContext, and WindowControler asks it to
    /// bring forward the views of the window just activated.
    /// </summary>
    public static class ActiveViews
    {
        public static IViewActiveContext ViewActiveContext { get; set; }
    }
}
