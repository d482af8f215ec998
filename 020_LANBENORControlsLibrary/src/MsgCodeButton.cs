using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 发送短信验证码按钮：点击时发出 MessageSended，并向账号服务请求给 PhoneNum 发验证码；
    /// 请求未成功时由 MsgStatusChanged 报告服务的应答
    /// </summary>
    public class MsgCodeButton : Button
    {
        public static readonly RoutedEvent MsgStatusChangedEvent = EventManager.RegisterRoutedEvent(
            "MsgStatusChanged", RoutingStrategy.Bubble, typeof(EventHandler<FunctionEventArgs<HttpBaseResponse>>), typeof(MsgCodeButton));

        public static readonly DependencyProperty PhoneNumProperty =
            DependencyProperty.Register("PhoneNum", typeof(string), typeof(MsgCodeButton), new PropertyMetadata(null));

        public MsgCodeButton()
        {
            Content = "获取验证码";
        }

        /// <summary>
        /// 接收验证码的手机号
        /// </summary>
        public string PhoneNum
        {
            get { return (string)GetValue(PhoneNumProperty); }
            set { SetValue(PhoneNumProperty, value); }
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
            var phone = PhoneNum;
            Task.Run(() => DataCenterContext.Get<IHttpAuthorService>().SendPhoneVerifyCode(phone, string.Empty)).ContinueWith(t =>
            {
                HttpBaseResponse response = t.IsFaulted ? null : t.Result;
                if (response == null || !response.success)
                {
                    response = response ?? new HttpBaseResponse { code = -1, msg = "验证码发送失败，请重试" };
                    RaiseEvent(new FunctionEventArgs<HttpBaseResponse>(MsgStatusChangedEvent, this, response));
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
