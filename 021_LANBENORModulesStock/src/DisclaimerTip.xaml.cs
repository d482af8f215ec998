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
    public partial class DisclaimerTip : UserControl
    {

        public DisclaimerTip()
        {
            this.InitializeComponent();
            this.tbxDisclaimerContent.Text = "免责声明：以上信息由" + CoreConfig.AppName + "从公开披露的信息中获得，仅供参考，" + CoreConfig.AppName + "力求但不保证数据的完全准确，如有错误请以中国证监会指定上市公司信息披露媒体为准。";
        }
    }
}
