using System.ComponentModel;
using System.Windows;
using LANBENOR.Core;

namespace LANBENOR.App
{
    /// <summary>
    /// 主窗口：系统消息按钮旁的未读标记
    /// </summary>
    public partial class MainWindow
    {
        private Visibility _messageBadgeVisibility = Visibility.Collapsed;

        /// <summary>
        /// The badge beside the system-message button. It follows MsgCenterTipVisibility, whose
        /// change notice carries the name the string accessor gives for it.
        /// </summary>
        public Visibility MessageBadgeVisibility
        {
            get { return this._messageBadgeVisibility; }
            private set
            {
                this._messageBadgeVisibility = value;
                this.OnPropertyChanged(nameof(MessageBadgeVisibility));
            }
        }

        private void FollowMessageBadge(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringResources.dd(2132799352))
            {
                this.MessageBadgeVisibility = this.MsgCenterTipVisibility;
            }
        }
    }
}
