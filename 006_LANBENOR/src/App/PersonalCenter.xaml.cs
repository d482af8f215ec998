/*
 * Code-behind for a personal-centre window that shows the signed-in account cached in
 * DataCenterContext.AccountInfo and saves each edit as soon as it is made. Every edit builds an
 * UpdateUserInfoReqModel whose modifyType selects the change: 1 for the name, 7 for the avatar, 8
 * for gender, area and profile together, 14 for the address, and 2 or 18 for the password. Each
 * request goes straight to IHttpAuthorService.UpdateUserInfo. The cached account is written only
 * when the reply has success set and code 0; otherwise most handlers restore the control from the
 * cache and show the reply's msg. The cache is therefore both the shown baseline and the source of
 * the unchanged fields that every modifyType 8 request must resend, and the security tab toggles
 * its phone panels from the cached phone number.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel.UpdateUserInfo;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using AccountInfo = LANBENOR.Model.HttpModel.UpdateUserInfo.AccountInfo;

namespace LANBENOR.App
{
    /// <summary>
    /// PersonalCenter.xaml 的交互逻辑
    /// </summary>
    public partial class PersonalCenter : AIWindow
    {
        /// <summary>
        /// 最大长度
        /// </summary>
        public const int MaxSize = 200;

        /// <summary>
        /// Set by AIWindow_Closing and cleared in AIWindow_ContentRendered; while it is true,
        /// TxtUserName_LostFocus sends no name update.
        /// </summary>
        private bool _isclosed;

        /// <summary>
        /// Raised only after a password is set successfully in mode 18; it may be left null.
        /// </summary>
        public Action PwdTipsCollapsed;

        /// <summary>
        /// 手机号修改或设置的方式（包括：2：修改登录密码，18：设置手机号）
        /// 默认为修改登录密码
        /// </summary>
        public int ModifyType = 2;

        public PersonalCenter()
        {
            this.InitializeComponent();
            // The window is its own DataContext, so XAML bindings resolve against members of this
            // class.
            this.DataContext = this;
            Owner = Application.Current.MainWindow;
            // A region pick is saved at once by AreaSelect_AreaSelectedEvent and is not held until
            // some later save.
            this.AreaSelector.AreaSelectedEvent += this.AreaSelect_AreaSelectedEvent;
        }

        /// <summary>
        /// 窗口内容呈现完成，加载用户信息
        /// </summary>
        private void AIWindow_ContentRendered(object sender, EventArgs e)
        {
            // Reset on each render because the Closing handler sets it, and name edits are ignored
            // while it is true.
            _isclosed = false;
            // With no cached account nothing is filled, and the controls keep their XAML defaults.
            var model = DataCenterContext.AccountInfo;
            if (model != null)
            {
                this.UserNameBox.Text = model.sUserName;
                // Gender 1 checks the male radio and 2 the female one; any other value leaves both
                // radios unchanged.
                if (model.iGender == 1)
                    this.MaleRadio.IsChecked = true;
                else if (model.iGender == 2)
                    this.FemaleRadio.IsChecked = true;

                var profile = model.sProfile;
                var count = string.Empty;
                var profileLength = string.Empty; // 用来判断已输入数据的长度
                // The profile is cut to the longest leading run of characters whose LengthEx stays
                // within 100. The prefix grows one character at a time and stops before the first
                // character that pushes it over. For example, if LengthEx counted one per
                // character, a 150-character profile would show its first 100 characters.
                if (profile.LengthEx() > 100)
                {
                    for (var i = 0; i < profile.Length; i++)
                    {
                        profileLength += profile[i];
                        if (profileLength.LengthEx() > 100)
                        {
                            break;
                        }
                        else
                        {
                            count += profile[i];
                        }
                    }
                }
                else
                    count = profile;
                this.ProfileBox.Text = count;
                this.AddressBox.Text = model.sAddress;
                this.AreaSelector.SetArea(model.sProvince, model.sCity);
                // A missing face URL, or one that ImageHelper cannot turn into an image, falls
                // back to the default head image.
                if (model.sFaceUrl.IsNull())
                {
                    this.AvatarImage.Source = new BitmapImage(new Uri(R.C_UnselectHeadImg, UriKind.RelativeOrAbsolute));
                }
                else
                {
                    var image = ImageHelper.GetImageSource(DataCenterContext.AccountInfo.sFaceUrl);
                    this.AvatarImage.Source = image == null
                        ? new BitmapImage(new Uri(R.C_UnselectHeadImg, UriKind.RelativeOrAbsolute))
                        : image;
                }

                // Sets the phone text and the phone link, including the link's Tag, which the
                // phone-change dialog later reads.
                this.RefreshMobileInfo(model);
            }
        }

        /// <summary>
        /// 切换修改模式
        /// </summary>
        /// <param name="isReset">true:重置, false:设置手机号</param>
        public void ChangedModifyType(bool isReset = true, bool setSelect = false)
        {
            // Mode 2 needs the old password, so its row is 30 pixels high. Mode 18 sets a password
            // without an old one, so the row's height is set to 0, which hides it.
            // BtnModifyMsg_Click reads ModifyType to decide which fields it checks and sends.
            if (isReset)
            {
                ModifyType = 2;
                this.SecurityTab.Header = R.C_ResetPwd;
                this.OldPasswordRow.Height = new GridLength(30, GridUnitType.Pixel);
            }
            else
            {
                ModifyType = 18;
                this.SecurityTab.Header = R.C_BindMobile;
                this.OldPasswordRow.Height = new GridLength(0, GridUnitType.Pixel);
            }
            if (setSelect)
            {
                MainTabs.SelectedItem = SecurityTab;
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        private void BtnModifyMsg_Click(object sender, RoutedEventArgs e)
        {
            // All three inputs are trimmed, so leading and trailing spaces are neither checked nor
            // sent.
            var oldPwd = OldPasswordBox.Password.Trim();
            var newPwd = NewPasswordBox.Password.Trim();
            var dupliPwd = ConfirmPasswordBox.Password.Trim();
            // Mode 2 requires all three boxes; mode 18 ignores the old password box.
            if (ModifyType == 2)
            {
                if (string.IsNullOrWhiteSpace(oldPwd) || string.IsNullOrWhiteSpace(newPwd) ||
                    string.IsNullOrWhiteSpace(dupliPwd))
                {
                    MessageLightDialog.ShowTip(R.C_Ttl_EmptyPwd, R.C_Tips, MessageBoxButton.OK);
                    return;
                }
            }
            else if (ModifyType == 18)
            {
                if (string.IsNullOrWhiteSpace(newPwd) || string.IsNullOrWhiteSpace(dupliPwd))
                {
                    MessageLightDialog.ShowTip(R.C_Ttl_EmptyPwd, R.C_Tips, MessageBoxButton.OK);
                    return;
                }
            }
            else
            {
                // Any ModifyType other than 2 or 18 makes the click do nothing.
                return;
            }

            if (newPwd.Equals(dupliPwd))
            {
                // The new password must have a LengthEx from 6 to 16 inclusive. A 5-long password
                // is rejected with the limit tip and nothing is sent.
                if (newPwd.LengthEx() < 6 ||
                    newPwd.LengthEx() > 16)
                {
                    MessageLightDialog.ShowTip(R.C_Ttl_PwdLimit, R.C_Tips, MessageBoxButton.OK);
                    return;
                }
                // The password is DES-encoded by EncryptUtil and then Base64-encoded. The same
                // string fills both password and dupliPassword, since the match was already
                // checked locally.
                var newPwdStr = Convert.ToBase64String(EncryptUtil.EncodeDES(newPwd));
                UpdateUserInfoReqModel updateModel;
                if (ModifyType == 2)
                {
                    var oldPwdStr = Convert.ToBase64String(EncryptUtil.EncodeDES(oldPwd));
                    updateModel = new UpdateUserInfoReqModel
                    {
                        modifyType = 2,
                        accountInfo = new AccountInfo
                        {
                            password = newPwdStr,
                            dupliPassword = newPwdStr,
                            oldPassword = oldPwdStr
                        }
                    };
                }
                else
                {
                    updateModel = new UpdateUserInfoReqModel
                    {
                        modifyType = 18,
                        accountInfo = new AccountInfo
                        {
                            password = newPwdStr,
                            dupliPassword = newPwdStr
                        }
                    };
                }
                // The call returns its response directly. A null response counts as failure, and
                // the failure tips then show rsp?.msg, which is null.
                var rsp = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(updateModel);
                if (rsp != null && rsp.success && rsp.code == 0)
                {
                    // On success a config entry under R.C_ResetPwdTips is stored as "False" with
                    // the HasChanged and RdPwdNoTips types.
                    UserConfigHelper.AddOrModify(R.C_ResetPwdTips, false.ToString(), UserConfigType.HasChanged,
                        UserConfigType.RdPwdNoTips);
                    if (ModifyType == 2)
                    {
                        MessageLightDialog.ShowTip(R.C_Ttl_PwdChanged, R.C_Tips, MessageBoxButton.OK);
                    }
                    else
                    {
                        MessageLightDialog.ShowTip(R.C_Ttl_ModifySucPwd, R.C_Tips, MessageBoxButton.OK);
                        // Mode 18 success also lets the owner collapse its password prompt through
                        // the callback.
                        PwdTipsCollapsed?.Invoke();
                    }
                }
                else
                {
                    if (ModifyType == 2)
                    {
                        MessageLightDialog.ShowTip(rsp?.msg, R.C_Tips, MessageBoxButton.OK);
                    }
                    else
                    {
                        MessageLightDialog.ShowTip(R.C_Ttl_ModifyFail, R.C_Tips, MessageBoxButton.OK);
                        // A failed mode-18 set switches the tab back to reset mode (isReset
                        // defaults to true), so the next attempt will ask for the old password.
                        ChangedModifyType(); // 切换为重置密码
                    }
                }
            }
            else
            {
                // Mismatched new and confirm passwords are caught before any length check or
                // request.
                MessageLightDialog.ShowTip(R.C_Ttl_PwdNotMatch, R.C_Tips, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// 刷新手机号显示
        /// </summary>
        private void RefreshMobileInfo(LANBENOR.Model.AccountInfo model)
        {
            // The action link is always shown. Its Text and Tag change with whether a phone number
            // is cached, and the Tag becomes the title that MobileNo_MouseDown passes to
            // VerifyPwdWindow.
            PhoneActionLink.Visibility = Visibility.Visible;
            if (string.IsNullOrEmpty(model.sPhoneNum))
            {
                PhoneNumberBlock.Visibility = Visibility.Collapsed;
                PhoneActionLink.Text = R.C_BindMobileLink;
                PhoneActionLink.Tag = R.C_Ttl_ResetMobile;
                return;
            }
            PhoneNumberBlock.Visibility = Visibility.Visible;
            // The number is shown through RegexHelper.ReplacePhone; a null result shows as empty
            // text.
            PhoneNumberRun.Text = RegexHelper.ReplacePhone(model.sPhoneNum) ?? string.Empty;
            PhoneActionLink.Text = R.C_ModifyMobileLink;
            PhoneActionLink.Tag = R.C_Ttl_ModifyMobile;
        }

        /// <summary>
        /// 昵称
        /// </summary>
        private void TxtUserName_LostFocus(object sender, RoutedEventArgs e)
        {
            var str = UserNameBox.Text.Trim();
            // A blank name is never sent. The box is refilled with the cached name instead.
            if (string.IsNullOrWhiteSpace(str))
            {
                UserNameBox.Text = DataCenterContext.AccountInfo.sUserName;
                return;
            }

            // Only a changed name is sent, and only while the window is not closing.
            if (!str.Equals(DataCenterContext.AccountInfo.sUserName) && !_isclosed)
            {
                // The name must have a LengthEx from 2 to 20. Out-of-range text stays in the box,
                // and the tip shows again on each focus loss until it is fixed.
                if (str.LengthEx() < 2 || str.LengthEx() > 20)
                {
                    MessageLightDialog.ShowTip(R.C_Ttl_AccountLimit, R.C_Tips, MessageBoxButton.OK);
                    return;
                }
                var model = new UpdateUserInfoReqModel
                {
                    modifyType = 1,
                    accountInfo = new AccountInfo
                    {
                        userName = str
                    }
                };
                var rsp = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(model);
                if (rsp != null && rsp.success && rsp.code == 0)
                {
                    // The cache is updated first, and then the UserInfo_RefreshName message with a
                    // null payload tells listeners to re-read the name. On failure the box keeps
                    // the rejected text.
                    DataCenterContext.AccountInfo.sUserName = str;
                    Messenger.Default.Send((IMessage)null,NotifyMsgConst.UserInfo_RefreshName);
                }
                else
                {
                    MessageLightDialog.ShowTip(rsp?.msg, R.C_Tips, MessageBoxButton.OK);
                }
            }
        }
        private void OnSetGenderClick(object sender, RoutedEventArgs e)
        {
            var radioBtn = sender as RadioButton;
            if (radioBtn != null)
            {
                var gender = 0;
                // The gender is chosen from the sender's Name. Only a match with
                // WebAPIConstHelper.StrMale gives 1, and any other radio gives 2.
                if (radioBtn.Name.Equals(WebAPIConstHelper.StrMale))
                {
                    gender = 1;
                }
                else
                {
                    gender = 2;
                }
                if (gender != DataCenterContext.AccountInfo.iGender)
                {
                    // modifyType 8 carries gender, province, city, address and profile together.
                    // The unchanged ones are copied from the cache, so the cache must hold current
                    // values or those values are sent back as they are.
                    var model = new UpdateUserInfoReqModel
                    {
                        modifyType = 8,
                        accountInfo = new AccountInfo
                        {
                            gender = gender,
                            province = DataCenterContext.AccountInfo.sProvince,
                            city = DataCenterContext.AccountInfo.sCity,
                            address = DataCenterContext.AccountInfo.sAddress,
                            profile = DataCenterContext.AccountInfo.sProfile
                        }
                    };

                    var rsp = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(model);
                    if (rsp != null && rsp.success && rsp.code == 0)
                    {
                        DataCenterContext.AccountInfo.iGender = gender;
                    }
                    else
                    {
                        // A failed save re-checks the radio that matches the cached gender. A
                        // cached 0 or other value unchecks both.
                        if (DataCenterContext.AccountInfo.iGender == 1)
                        {
                            this.MaleRadio.IsChecked = true;
                        }
                        else if (DataCenterContext.AccountInfo.iGender == 2)
                        {
                            this.FemaleRadio.IsChecked = true;
                        }
                        else
                        {
                            this.MaleRadio.IsChecked = false;
                            this.FemaleRadio.IsChecked = false;
                        }
                        MessageLightDialog.ShowTip(rsp?.msg, R.C_Tips, MessageBoxButton.OK);
                    }
                }
            }
        }

        /// <summary>
        /// 地区
        /// </summary>
        private void AreaSelect_AreaSelectedEvent(object sender, AreaEventArgs e)
        {
            // A save happens only when the province or the city differs from the cache. Equals is
            // called on the event values, so both must be non-null.
            if (!e.Province.Equals(DataCenterContext.AccountInfo.sProvince) || !e.City.Equals(DataCenterContext.AccountInfo.sCity))
            {
                var model = new UpdateUserInfoReqModel
                {
                    modifyType = 8,
                    accountInfo = new AccountInfo
                    {
                        gender = DataCenterContext.AccountInfo.iGender,
                        province = e.Province,
                        city = e.City,
                        address = DataCenterContext.AccountInfo.sAddress,
                        profile = DataCenterContext.AccountInfo.sProfile
                    }
                };

                var rsp = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(model);
                if (rsp != null && rsp.success && rsp.code == 0)
                {
                    DataCenterContext.AccountInfo.sProvince = e.Province;
                    DataCenterContext.AccountInfo.sCity = e.City;
                }
                else
                {
                    // On failure the selector is set back to the cached province and city. No tip
                    // is shown when DataCenterContext.UserAuthor2Status is the
                    // guest-account-cannot-update code.
                    this.AreaSelector.SetArea(DataCenterContext.AccountInfo.sProvince, DataCenterContext.AccountInfo.sCity);
                    if (DataCenterContext.UserAuthor2Status == LANBENOR.Core.Protocol.ErrCode.ERR_GUEST_ACCOUNT_CANT_UPDATE)
                    {
                        return;
                    }
                    MessageLightDialog.ShowTip(rsp?.msg, R.C_Tips, MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// 详细地址-改为失去焦点保存
        /// </summary>
        private void TxtLandmark_LostFocus(object sender, RoutedEventArgs e)
        {
            var str = AddressBox.Text.Trim();
            // Trimmed empty text is neither sent nor reverted, so clearing the box leaves it empty
            // on screen while the cache keeps the old address.
            if (!string.IsNullOrEmpty(str) && !str.Equals(DataCenterContext.AccountInfo.sAddress))
            {
                var model = new UpdateUserInfoReqModel
                {
                    modifyType = 14,
                    accountInfo = new AccountInfo
                    {
                        address = str
                    }
                };
                var rsp = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(model);
                if (rsp != null && rsp.success && rsp.code == 0)
                {
                    DataCenterContext.AccountInfo.sAddress = str;
                }
                else
                {
                    AddressBox.Text = DataCenterContext.AccountInfo.sAddress;
                    MessageLightDialog.ShowTip(rsp?.msg, R.C_Tips, MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// 个人简介
        /// </summary>
        private void TxtResume_LostFocus(object sender, RoutedEventArgs e)
        {
            // Unlike the address, the profile is not trimmed, so a change in spaces alone counts
            // as a change and is sent.
            var str = ProfileBox.Text;
            if (!string.IsNullOrEmpty(str) && !str.Equals(DataCenterContext.AccountInfo.sProfile))
            {
                var model = new UpdateUserInfoReqModel
                {
                    modifyType = 8,
                    accountInfo = new AccountInfo
                    {
                        gender = DataCenterContext.AccountInfo.iGender,
                        province = DataCenterContext.AccountInfo.sProvince,
                        city = DataCenterContext.AccountInfo.sCity,
                        address = DataCenterContext.AccountInfo.sAddress,
                        profile = str
                    }
                };
                var rsp = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(model);
                if (rsp != null && rsp.success && rsp.code == 0)
                {
                    DataCenterContext.AccountInfo.sProfile = str;
                }
                else
                {
                    ProfileBox.Text = DataCenterContext.AccountInfo.sProfile;
                    MessageLightDialog.ShowTip(rsp?.msg, R.C_Tips, MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// 上传图片接口
        /// </summary>
        private async void UploadPicAPI(string path)
        {
            // The upload endpoint is the InvestUrl from the server configuration, with the upload
            // path appended.
            var uploadPicUrl = Singleton<ServerConfigHandler>.Instance.InvestUrl + WebAPIConstHelper.StrUploadPic;
            var client = new HttpClient();
            var requestContent = new MultipartFormDataContent();
            string strValue;
            try
            {
                var fileinfo=new FileInfo(path);
                //直接获取文件名
                var name = fileinfo.Name;
                //添加File
                requestContent.Add(new StreamContent(fileinfo.OpenRead()), WebAPIConstHelper.StrUploadPicName, name);
                // Any failure while opening the file, posting or reading the reply ends in the
                // single upload-failed tip. After each await the method resumes on the WPF UI
                // thread, so the later control updates are made on that thread.
                var result = await client.PostAsync(uploadPicUrl, requestContent);
                strValue = await result.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                MessageLightDialog.ShowTip(R.C_Ttl_UploadPicfail, R.C_Tips, MessageBoxButton.OK);
                return;
            }
            if (!string.IsNullOrEmpty(strValue))
            {
                var model = strValue.JsonDeserialize<UpLoadPicModel>();
                // The upload counts only when error_no, compared in upper case, equals StrSuccess
                // and the list has at least one entry. The first entry's fileUrl is then saved as
                // the face URL with modifyType 7.
                if (model?.error_no.ToUpper() == WebAPIConstHelper.StrSuccess && model.list?.Count > 0)
                {
                    var faceModel = model.list[0];
                    var model2 = new UpdateUserInfoReqModel
                    {
                        modifyType = 7,
                        accountInfo = new AccountInfo
                        {
                            faceUrl = faceModel.fileUrl
                        }
                    };

                    var rsp = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(model2);
                    if (rsp != null && rsp.success && rsp.code == 0)
                    {
                        // On success the avatar is shown from the chosen local file, not the
                        // uploaded URL. UserInfo_ChangedHeadImg then tells other views to reload.
                        this.AvatarImage.Source = new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute));
                        DataCenterContext.AccountInfo.sFaceUrl = faceModel.fileUrl;
                        Messenger.Default.Send((IMessage)null, NotifyMsgConst.UserInfo_ChangedHeadImg);
                    }
                    else
                    {
                        MessageLightDialog.ShowTip(rsp?.msg, R.C_Tips, MessageBoxButton.OK);
                    }
                }
                else
                {
                    MessageLightDialog.ShowTip(model?.error_info, R.C_Tips, MessageBoxButton.OK);
                }
            }
            else
            {
                MessageLightDialog.ShowTip(R.C_Ttl_UploadPicfail, R.C_Tips, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// 点击选择头像
        /// </summary>
        private void rectHeadImg_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = WebAPIConstHelper.StrImgXml;
            // The upload starts only when the dialog returns true, and UploadPicAPI is not
            // awaited, so this handler returns at once.
            if (open.ShowDialog() == true)
            {
                UploadPicAPI(open.FileName);
            }
        }

        /// <summary>
        /// 手机号鼠标按下
        /// </summary>
        private void MobileNo_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var tbB = sender as TextBlock;
            if (tbB != null)
            {
                var window = new VerifyPwdWindow { Owner = this };
                // The link's Tag, set in RefreshMobileInfo, becomes the dialog's title or mode. A
                // TextBlock whose Tag is null would throw here.
                window.SetTag(tbB.Tag.ToString());
                if (window.ShowDialog() == true)
                {
                    RefreshMobileInfo(DataCenterContext.AccountInfo);

                    MessageLightDialog.ShowOk(R.C_Ttl_VerifyPwd, R.C_Tips, MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// 绑定手机点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnModifyMobile_Click(object sender, RoutedEventArgs e)
        {
            var window = new VerifyPwdWindow { Owner = this, WindowStartupLocation = WindowStartupLocation.CenterOwner };

            // QQ and Wechat logins get the bind-mobile tag; every other login type gets the
            // reset-mobile tag.
            window.SetTag(DataCenterContext.LoginType == LoginType.QQ
                          || DataCenterContext.LoginType == LoginType.Wechat
                ? R.C_Ttl_BindMobile
                : R.C_Ttl_ResetMobile);
            if (window.ShowDialog() == true)
            {
                RefreshMobileInfo(DataCenterContext.AccountInfo);
                MessageLightDialog.ShowOk(R.C_Ttl_VerifyPwd, R.C_Tips, MessageBoxButton.OK, false, this);
                UnboundPhonePanel.Visibility = Visibility.Collapsed;
                BoundPhonePanel.Visibility = Visibility.Visible;
                // After verification the name box is refilled from CefLoginInfo rather than from
                // AccountInfo.
                this.UserNameBox.Text = DataCenterContext.CefLoginInfo.stAccountInfo.sUserName;
            }
            else
            {
                // 验证失败，不允许跳转
                UnboundPhonePanel.Visibility = Visibility.Visible;
                // A cancelled or failed verification always leaves the unbound panel showing, even
                // if a phone number was already bound.
                BoundPhonePanel.Visibility = Visibility.Collapsed;
            }
        }

        #region 修改手机号
        /// <summary>
        /// 文本改变
        /// </summary>
        private void Text_TextChanged(object sender, TextChangedEventArgs e)
        {
            string userName = this.VerifyCodeBox.Text.Trim();
            string pwd = this.NewPhoneBox.Text.Trim();
            // The submit button is enabled only when both the verification code box and the new
            // phone box have non-blank text.
            if (!string.IsNullOrWhiteSpace(userName) && !string.IsNullOrWhiteSpace(pwd))
            {
                SubmitVerifyButton.IsEnabled = true;
            }
            else
                SubmitVerifyButton.IsEnabled = false;
        }

        /// <summary>
        /// 提交后切换到结果面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubmitVerifyButton_Click(object sender, RoutedEventArgs e)
        {
            string userName = this.VerifyCodeBox.Text.Trim();
            string pwd = this.NewPhoneBox.Text.Trim();
            // The panel switch is queued on the dispatcher, so it runs after this click handler
            // returns.
            Dispatcher.BeginInvoke(new Action(ShowBindResult));
        }

        /// <summary>
        /// 显示绑定结果
        /// </summary>
        private void ShowBindResult()
        {
            ChangePhonePanel.Visibility = Visibility.Collapsed;
            BindResultPanel.Visibility = Visibility.Visible;
        }
        #endregion

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void AIWindow_Closing(object sender, CancelEventArgs e)
        {
            // Marks the window as closing, so a name box that loses focus during close does not
            // send an update.
            _isclosed = true;
        }

        private void TabC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so it can also arrive from selectors inside the
            // tabs. The TabItem cast and the SecurityTab check make only a real switch to the
            // security tab refresh the phone panels.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var tab = e.AddedItems[0] as TabItem;
                if (tab != null && SecurityTab == tab)
                {
                    GetCity();
                }
            }
        }
        /// <summary>
        /// 根据是否已绑定手机号切换面板
        /// </summary>
        private void GetCity()
        {
            // Which panel shows depends only on the cached phone number: unbound when it is null
            // by IsNull, bound otherwise.
            if (DataCenterContext.AccountInfo.sPhoneNum.IsNull())
            {
                UnboundPhonePanel.Visibility = Visibility.Visible;
                BoundPhonePanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                UnboundPhonePanel.Visibility = Visibility.Collapsed;
                BoundPhonePanel.Visibility = Visibility.Visible;
            }
        }
    }
}
