/*
 * Second step of registration or password recovery: the user types a new password twice, and the
 * window sends either a finish-register request or a modify-account request. That request carries
 * the phone number and SMS code passed in by Register. Complete is enabled only while both boxes
 * are non-blank. Clicking it compares the trimmed entries, enforces a length of 6 to 16, and then
 * routes by mode. Both requests DES-encode the password and share one error-code handler. On
 * success that handler closes the window, and after a registration it broadcasts the phone and
 * password through Messenger.
 */
using System;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.Messaging;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// SetPwd.xaml 的交互逻辑
    /// </summary>
    public partial class SetPwd : AIWindow
    {
        private int _registerOrForgetType;//type=1:注册 type=2:忘记密码
        private string _phoneNum;
        private string _phoneCode;
        /// <summary>
        /// These two flags record whether each password box holds non-blank text; UpdateUI reads
        /// them to decide whether Complete is enabled.
        /// </summary>
        private bool _isPasswordA;
        private bool _isPasswordB;
        public SetPwd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by Register with the mode, the phone number and the SMS code that the server has
        /// already verified.
        /// </summary>
        public void InitRegisterOrForgetPage(int type, string phoneNum, string phoneCode)
        {
            _registerOrForgetType = type;
            _phoneNum = phoneNum;
            _phoneCode = phoneCode;
        }

        private void BtnClick_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (_registerOrForgetType == 1)
            {
                AccountTip.Text = AIStringUtil.GetString(44736321 /*请为您的极简HiChat账号设置密码*/);
                return;
            }

            if (_registerOrForgetType == 2)
            {
                AccountTip.Text = AIStringUtil.GetString(44734055 /*极简HiChat账号找回*/);
            }
        }
        

        private void PasswordA_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            ErrorTip.Text = string.Empty;
            // Text made only of whitespace counts as empty.
            _isPasswordA = !string.IsNullOrWhiteSpace(PasswordA.Password);
            UpdateUI();
        }

        private void PasswordB_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            ErrorTip.Text = string.Empty;
            _isPasswordB = !string.IsNullOrWhiteSpace(PasswordB.Password);
            UpdateUI();
        }

        private void BtnComplete_OnClick(object sender, RoutedEventArgs e)
        {
            ErrorTip.Text = string.Empty;
            string passwordA = PasswordA.Password.Trim();
            string passwordB = PasswordB.Password.Trim();
            // The comparison uses trimmed values, so "abc123 " matches "abc123".
            if (passwordA.Equals(passwordB))
            {
                // Both bounds are inclusive: a length of 5 is rejected, and 6 or 16 is accepted.
                if (passwordA.LengthEx() < 6 || passwordA.LengthEx() > 16)//非法密码
                {
                    MessageLightDialog.ShowTip(AIStringUtil.GetString(44736357 /*密码长度必须在6到16之间*/), AIStringUtil.GetString(44730648 /*提示*/));
                    return;
                }

                // Any mode other than 1 or 2 does nothing here.
                if (_registerOrForgetType == 1)
                {
                    Register();
                }
                else if (_registerOrForgetType == 2)
                {
                    ForgetPassword();
                }
            }
            else
            {
                ErrorTip.Text = AIStringUtil.GetString(44732940 /*两次输入的密码不一致，请重新输入*/);
            }
        }

        private void UpdateUI()
        {
            if (_isPasswordA && _isPasswordB)
            {
                this.BtnComplete.IsEnabled = true;
            }
            else
            {
                this.BtnComplete.IsEnabled = false;
            }
        }

        private void Register()
        {
            VerifyCode vCode = new VerifyCode()
            { iType = 1, sPhoneVerifyCode = _phoneCode };//JCE不接受null
            // Encodes PasswordB's text as typed, not the trimmed value that was checked above.
            byte[] vPass = EncryptUtil.EncodeDES(PasswordB.Password);
            AccountInfo accountInfo = new AccountInfo()
            { sPhoneNum = _phoneNum, vtPassword = vPass, vtDupliPassword = vPass };//JCE不接受null
            FinishRegisterAccountReq finishRegReq = new FinishRegisterAccountReq()
            {
                stAccountInfo = accountInfo,
                stVerifyCode = vCode
            };

            Response<FinishRegisterAccountRsp> response = DataCenterContext.Get<IAccountService>().DoFinishResigter(finishRegReq);
            HandleRegisterOrForgetResponse(response.ErrorCode);
        }

        private void ForgetPassword()
        {
            VerifyCode vCode = new VerifyCode()
            { iType = 1, sPhoneVerifyCode = _phoneCode };//JCE不接受null
            byte[] vPass = EncryptUtil.EncodeDES(PasswordB.Password);
            AccountInfo accountInfo = new AccountInfo()
            { sPhoneNum = _phoneNum, vtPassword = vPass };//JCE不接受null
            // Modify type 2 is sent with an empty ticket and empty user info: empty byte arrays
            // and empty strings instead of unset fields.
            ModifyAccountInfoReq modifyReq = new ModifyAccountInfoReq()
            { eModifyType = 2, stVerifyCode = vCode, stAccountInfo = accountInfo, stAccountTicket = new AccountTicket() { vtTicket = new byte[0], sTicket = string.Empty },
                stUserInfo = new UserInfo() { vGUID = new byte[0], sDUA = string.Empty } };

            Response<ModifyAccountInfoRsp> response = DataCenterContext.Get<IAccountService>().ModifyAccountInfo(modifyReq);
            HandleRegisterOrForgetResponse(response.ErrorCode);
        }


        private void HandleRegisterOrForgetResponse(int errorCode)
        {
            switch (errorCode)
            {
                case (int)ServerReply.E_OK://修改密码成功 or 注册成功
                    // The window closes and the main window is activated unless the dialog returns
                    // None.
                    if (MessageLightDialog.Show(_registerOrForgetType == 1 ? AIStringUtil.GetString(44732967 /*恭喜你，注册成功~*/)
                            : _registerOrForgetType == 2 ? AIStringUtil.GetString(44736155 /*修改成功，返回登录页*/) : string.Empty, AIStringUtil.GetString(44730648 /*提示*/)) != MessageBoxResult.None)
                    {
                        Close();
                        Application.Current.MainWindow.Activate();//显示登录窗口
                    }

                    // The broadcast happens whatever the dialog returned. It sends the phone
                    // number and the raw password under a string token, for any registered
                    // listener.
                    if (_registerOrForgetType == 1)
                    {
                        Tuple<string, string> info = new Tuple<string, string>(_phoneNum, PasswordB.Password);
                        Messenger.Default.Send(info, AIStringUtil.GetString(44733999 /*ChangeRegisterAccount*/));
                    }
                    break;
                case (int)ServerReply.E_PHONE_NUM_NOT_EXIST://手机号码不存在
                    ErrorTip.Text = AIStringUtil.GetString(44733367 /*手机号码不存在*/);
                    break;
                case (int)ServerReply.E_PASSWORD_ERROR://密码错误
                    ErrorTip.Text = AIStringUtil.GetString(44735926 /*您输入的密码不正确，请重新输入*/);
                    break;
                case (int)ServerReply.E_NEW_PASSWORD_ERROR://新密码错误
                    ErrorTip.Text = AIStringUtil.GetString(44735905 /*两次密码不一致，请重试*/);
                    break;     
                case (int)ServerReply.E_OLD_PASSWORD_ERROR://旧密码错误
                    ErrorTip.Text = AIStringUtil.GetString(44732982 /*旧密码不正确*/);
                    break;      
                case (int)ServerReply.E_NEW_PASSWORD_LEN_ERROR://新密码长度不够
                    ErrorTip.Text = AIStringUtil.GetString(44736032 /*您输入的密码过短*/);
                    break;     
                case (int)ServerReply.E_PHONE_NUM_ERROR://修改密码失败，因为手机号错误
                    ErrorTip.Text = AIStringUtil.GetString(44736049 /*您无权修改此手机号的账号密码*/);
                    break;     
                case (int)ServerReply.E_ACCOUNT_NOT_MATCH://帐号不匹配
                    ErrorTip.Text = AIStringUtil.GetString(44736068 /*您无权修改此账号的密码*/);
                    break;
                case (int)ServerReply.E_PHONE_NUM_REGISTED://该手机号码已被注册
                    ErrorTip.Text = AIStringUtil.GetString(44736085 /*您已经修改过密码*/);
                    break;
                // This code, and any code not listed here, leaves ErrorTip empty, because the
                // click handler cleared it.
                case (int)ServerReply.E_MODIFY_PASSWORD_NOT_AGREE: //不允许修改该密码
                    break;
            }
        }
    }
}
