using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using LANBENOR.Core;

namespace LANBENOR.Modules.Stock
{
    public class DisclaimerTip : UserControl, IComponentConnector
    {
        internal TextBlock tbxDisclaimerContent;
        private bool _contentLoaded;

        public DisclaimerTip()
        {
            this.InitializeComponent();
            this.tbxDisclaimerContent.Text = "免责声明：以上信息由" + CoreConfig.AppName + "从公开披露的信息中获得，仅供参考，" + CoreConfig.AppName + "力求但不保证数据的完全准确，如有错误请以中国证监会指定上市公司信息披露媒体为准。";
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
                return;
            this._contentLoaded = true;
            Application.LoadComponent((object)this, new Uri("/LANBENOR.Modules.Stock;component/usercontrols/f10/disclaimertip.xaml", UriKind.Relative));
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            if (connectionId == 1)
                this.tbxDisclaimerContent = (TextBlock)target;
            else
                this._contentLoaded = true;
        }
    }
}
