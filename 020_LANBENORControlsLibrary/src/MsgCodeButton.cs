using System;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Core;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 发送短信验证码按钮：点击时发出 MessageSended；发送结果由 MsgStatusChanged 报告
    /// </summary>
    public class MsgCodeButton : Button
    {
        public static readonly RoutedEvent MsgStatusChangedEvent = EventManager.RegisterRoutedEvent(
            "MsgStatusChanged", RoutingStrategy.Bubble, typeof(EventHandler<FunctionEventArgs<HttpBaseResponse>>), typeof(MsgCodeButton));

        public MsgCodeButton()
        {
            Content = "获取验证码";
        }

        public event EventHandler MessageSended;

        public event EventHandler<FunctionEventArgs<HttpBaseResponse>> MsgStatusChanged
        {
            add { AddHandler(MsgStatusChangedEvent, value); }
            remove { RemoveHandler(MsgStatusChangedEvent, value); }
        }

        protected override void OnClick()
        {
            base.OnClick();
            MessageSended?.Invoke(this, EventArgs.Empty);
        }
    }
}
