/*
 * Declares the ZTXF_Panel control, with a designer constructor and a constructor that passes a
 * module id to AIModuleBase.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 主力资金
    /// </summary>
    public partial class ZTXF_Panel : AIModuleBase
    {
        public ZTXF_Panel()
        {
            InitializeComponent();
        }
        public ZTXF_Panel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            // Registers windowId through the base class's SetSingletonID.
            base.SetSingletonID(windowId);
        }
    }
}
