using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Crosslink content asking the main window to open a module again, with the product it
    /// showed.
    /// </summary>
    public class ActionTrackInfo
    {
        public ModuleIdEnum ModuleId { get; set; }

        public string ProductId { get; set; }
    }
}
