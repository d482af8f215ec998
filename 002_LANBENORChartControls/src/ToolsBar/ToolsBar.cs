/*
 * Declares an empty ToolsBar class whose constructor does nothing.
 */
using System.Collections.Concurrent;

namespace LANBENOR.ChartControls.ToolsBar
{
    public class ToolsBar
    {
        public ToolsBar()
        {
        }
    }
}
