/*
 * Asks for the login password in a small dialog built in code. It checks the password by calling
 * LoginByUserName with the current account's phone number and the password DES-encrypted and
 * Base64-encoded. Only a successful reply with code 0 sets DialogResult to true, which also closes
 * the dialog.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.ControlsLibrary;
using System;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App
{
    /// <summary>
    /// 修改或绑定手机号前验证登录密码：以当前账号的登录名（手机号；昵称可改，不能用）和输入的密码（与登录相同的 DES 加密）向账号服务登录，成功则 DialogResult 为 true
    /// </summary>
    public class VerifyPwdWindow : Window
    {
        private readonly PasswordBox password = new PasswordBox { Width = 220 };

        public VerifyPwdWindow()
        {
            Title = "验证密码";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            var ok = new Button { Content = "确定", MinWidth = 70, IsDefault = true, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            ok.Click += Ok_Click;
            var panel = new StackPanel { Margin = new Thickness(20) };
            panel.Children.Add(new TextBlock { Text = "请输入登录密码：", Margin = new Thickness(0, 0, 0, 6) });
            panel.Children.Add(password);
            panel.Children.Add(ok);
            Content = panel;
        }

        /// <summary>
        /// Only the window title changes; the prompt text stays the same.
        /// </summary>
        public void SetTag(string title)
        {
            Title = title;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // This encoding matches PrepareCredentials in the login flow, so the service receives
            // the password in the same form as at login.
            byte[] buffer = EncryptUtil.EncodeDES(password.Password ?? string.Empty);
            var rsp = DataCenterContext.Get<IHttpAuthorService>().LoginByUserName(DataCenterContext.AccountInfo?.sPhoneNum, Convert.ToBase64String(buffer, 0, buffer.Length));
            // All three checks must pass: a reply exists, its success flag is set, and its code is
            // 0.
            if (rsp != null && rsp.success && rsp.code == 0)
            {
                DialogResult = true;
                return;
            }
            // On failure the dialog stays open so the user can retry; a reply without a message
            // shows a default text.
            MessageLightDialog.ShowError(rsp?.msg ?? "密码验证失败", Title, MessageBoxButton.OK, false, this);
        }
    }
}
