/*
 * Builds a feedback form in code, with a multi-line message box and a contact box. Submit_Click
 * refuses a blank message, fills a FeedbackModel with the current account and version, and passes
 * it to the feedback service with a callback. The callback is posted back to this window's
 * dispatcher. There, success shows a confirmation and closes the window, and anything else shows
 * an error and keeps it open.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model.HttpModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App
{
    /// <summary>
    /// 意见反馈：填写内容和联系方式，提交到反馈服务
    /// </summary>
    public class FeedbackWindow : Window
    {
        private readonly TextBox message = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, Height = 140 };
        private readonly TextBox contact = new TextBox();

        public FeedbackWindow()
        {
            Title = "意见反馈";
            Width = 420;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var submit = new Button { Content = "提交", MinWidth = 70, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 10, 0, 0) };
            submit.Click += Submit_Click;
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = "问题或建议：" });
            panel.Children.Add(message);
            panel.Children.Add(new TextBlock { Text = "联系方式：", Margin = new Thickness(0, 10, 0, 0) });
            panel.Children.Add(contact);
            panel.Children.Add(submit);
            Content = panel;
        }

        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            // Text made only of whitespace counts as empty; the contact field is optional and is
            // sent exactly as typed.
            if (string.IsNullOrWhiteSpace(message.Text))
            {
                MessageLightDialog.ShowTip("请填写反馈内容", Title, MessageBoxButton.OK, false, this);
                return;
            }
            // Account id, user name and version become null when no account is logged in or no
            // updater exists; the request is still sent.
            var model = new FeedbackModel
            {
                accountId = DataCenterContext.AccountInfo?.iAccountId.ToString(),
                accountNumber = DataCenterContext.AccountInfo?.sUserName,
                contact = contact.Text,
                msg = message.Text,
                versionNumber = Singleton<UpdateHandler>.Instance.Updater?.CurrentVersion?.ToString()
            };
            // The reply is handled through Dispatcher.BeginInvoke because it touches this window's
            // controls, whatever thread the service invokes the callback on.
            DataCenterContext.Get<IHttpFeedbackService>().CommitFeedback(model, rsp => Dispatcher.BeginInvoke(new System.Action(() =>
            {
                if (rsp != null && rsp.success)
                {
                    MessageLightDialog.ShowOk("提交成功，感谢您的反馈", Title, MessageBoxButton.OK, false, this);
                    Close();
                }
                else
                {
                    // A null reply, or one without a message, falls back to a generic failure
                    // text; the window stays open for another attempt.
                    MessageLightDialog.ShowError(rsp?.msg ?? "提交失败", Title, MessageBoxButton.OK, false, this);
                }
            })));
        }
    }
}
