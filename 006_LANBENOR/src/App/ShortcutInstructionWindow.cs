/*
 * Window class whose code only loads its XAML markup; everything it shows and does comes from that
 * markup and its AIWindow base.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using Newtonsoft.Json;
using QRCoder;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.App
{
    /// <summary>
    /// ShortcutInstructionWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ShortcutInstructionWindow : AIWindow
    {
       
        public ShortcutInstructionWindow()
        {
            InitializeComponent();

             
        }

    }
}
