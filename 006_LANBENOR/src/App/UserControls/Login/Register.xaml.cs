/*
 * Lets the user prove they own a phone number before registering or resetting a password. The
 * opener calls InitRegisterOrForgetPage with mode 1 (register) or 2 (forgot) before the window
 * loads. Loading draws an image captcha and sets the heading. Pressing Next checks the phone
 * format and the captcha, asks the account service to send an SMS code and starts a countdown; a
 * successful send enables the SMS verify button. Verifying the SMS code with the server opens
 * SetPwd with the mode, phone and code, then closes this window.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// 注册/忘记密码 弹窗
    /// </summary>
    public partial class Register : AIWindow
    {
        /// <summary>
        /// Image captcha used by UpdateUI, the text-changed handler and DoCheck. It is created on
        /// the first UpdateUI call, and the length of its CheckCode sets how many characters the
        /// input accepts.
        /// </summary>
        private ValidCode _validCode;
        /// <summary>
        /// 1 means register and 2 means forgot password. It must be set before Loaded, because both
        /// the heading and the SMS request status are chosen from it.
        /// </summary>
        private int _registerOrForgetType;

        public Register()
        {
            InitializeComponent();
        }

        public void InitRegisterOrForgetPage(int type)
        {
            _registerOrForgetType = type;
        }

        private void BtnClick_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Runs before the mode check, so the captcha image is drawn in every mode.
            UpdateUI();           
            if (_registerOrForgetType == 1)
            {
                AccountTip.Text = AIStringUtil.GetString(44734044 /*极简HiChat账号注册*/);
                return;
            }

            if (_registerOrForgetType == 2)
            {
                AccountTip.Text = AIStringUtil.GetString(44734055 /*极简HiChat账号找回*/);
            }
        }
            

        /// <summary>
        /// The countdown runs only when DoCheck returns true, which means the server accepted the
        /// SMS code request.
        /// </summary>
        private async void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            if (DoCheck())
            {
                if (sender is Button btn)
                {
                    var btnTxt = btn.Content.ToString();
                    // Hiding and disabling the button stops another SMS request during the
                    // countdown.
                    btn.IsEnabled = false;
                    btn.Visibility = Visibility.Collapsed;
                    this.TblCountDown.Visibility = Visibility.Visible;
                    // Counts from 59 down to 0 with a one-second await each time, so the button
                    // returns after about 60 seconds. The await keeps the UI thread free while it
                    // waits.
                    for (var i = 59; i >= 0; i--)
                    {
                        TblCountDown.Text = string.Format(AIStringUtil.GetString(44733355 /*{0} 秒后可重新发送*/), i);
                        await Task.Delay(TimeSpan.FromSeconds(1));
                    }

                    TblCountDown.Visibility = Visibility.Collapsed;
                    btn.Visibility = Visibility.Visible;
                    btn.IsEnabled = true;
                    // Restores the caption that was saved before the countdown.
                    btn.Content = btnTxt;
                }
            }
        }

        private void RegisterTxt_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            this.ErrorTip.Text = string.Empty;
            string txt = TxtValidCode.Text.Trim();
            if (!string.IsNullOrWhiteSpace(txt))
            {
                // Next is enabled only when the trimmed input has the captcha's length, for
                // example 5 characters for the code built in UpdateUI. The characters themselves
                // are checked later, in DoCheck.
                if (txt.Length.Equals(_validCode.CheckCode.Length))
                {
                    this.BtnNext.IsEnabled = true;
                }
                else
                {
                    this.BtnNext.IsEnabled = false;
                }
            }
            else
            {
                this.BtnNext.IsEnabled = false;
            }
        }

        /// <summary>
        /// Clicking the captcha image redraws it and clears the input.
        /// </summary>
        private void CheckCodeImgBtnClick(object sender, MouseButtonEventArgs e)
        {
            this.ErrorTip.Text = string.Empty;
            UpdateUI();
        }

        private void BtnGetSmsVCode_Click(object sender, RoutedEventArgs e)
        {
            string smsVCode = TxtSMS.Text.Trim();
            this.ErrorTip.Text = string.Empty;
            if (!string.IsNullOrWhiteSpace(smsVCode))
            {
                // Both modes send the same fixed way and type values; only the phone number and
                // the SMS code change.
                VerifyCode vCode = new VerifyCode() { iType = 1, sPhoneVerifyCode = smsVCode };//JCE不接受null值
                AccountInfo accountInfo = new AccountInfo() { sPhoneNum = TxtPhone.Text.Trim() };//JCE不接受null值
                VerifyAccountInfoReq getValidReq = new VerifyAccountInfoReq()
                {
                    eVerifyWay = 1,//默认手机验证
                    eVerifyType = 3,//忘记密码
                    stVerifyCode = vCode,
                    stAccountInfo = accountInfo
                };
                // Synchronous call on the UI thread; the returned ErrorCode chooses the branch
                // below.
                Response<VerifyAccountInfoRsp> response = DataCenterContext.Get<IAccountService>().DoVerifyAccountInfo(getValidReq);
                switch (response.ErrorCode)
                {
                    case (int)ServerReply.E_OK:
                        // The verified SMS code is handed on to SetPwd, which sends it again with
                        // the final request. This window closes once the new one is shown.
                        SetPwd setPwd = new SetPwd();
                        setPwd.InitRegisterOrForgetPage(_registerOrForgetType, TxtPhone.Text.Trim(), smsVCode);
                        setPwd.Owner = Application.Current.MainWindow;//设置Owner后，所有依附于app的弹窗layer自动打开
                        setPwd.Show();
                        Close();
                        break;
                    case (int)ServerReply.E_PHONE_NUM_NOT_EXIST ://手机号码不存在
                        ErrorTip.Text = AIStringUtil.GetString(44733367 /*手机号码不存在*/);
                        break;                    
                    case (int)ServerReply.E_SMS_VERIFY_CODE_ERROR://短信验证码错误
                        ErrorTip.Text = AIStringUtil.GetString(44733398 /*您输入的验证码不正确，请重新输入*/);
                        break;
                    default:
                        // Any other code is shown to the user together with its number.
                        ErrorTip.Text = string.Format(AIStringUtil.GetString(44733421 /*验证出错，错误码：{0}，请重试*/), response.ErrorCode);
                        break;
                }
            }
            else
            {
                ErrorTip.Text = AIStringUtil.GetString(44733188 /*请输入手机验证码*/);
            }
        }

        private void UpdateUI()
        {
            if (_validCode == null)
            {
                // Five-character code mixing digits and letters. Later refreshes reuse this object
                // and only redraw the image.
                _validCode = new ValidCode(5, ValidCode.CodeType.NumberAndLetter);
            }
            ImgValidCode.Source = BitmapFrame.Create(_validCode.CreateCheckCodeImage());
            // Keeps typed input from growing longer than the code.
            TxtValidCode.MaxLength = _validCode.CheckCode.Length;
            // Clearing the input raises the text-changed handler, which disables Next again.
            TxtValidCode.Text = string.Empty;
        }

        private bool DoCheck()
        {
            string phone = TxtPhone.Text.Trim();
            if (!string.IsNullOrWhiteSpace(phone))
            {
                //手机格式验证
                Regex regex = new Regex(AIStringUtil.GetString(44733213 /*^(13|15|18|17)[0-9]{9}$*/));
                // The phone must match the pattern from the string resource before the captcha is
                // compared.
                if (regex.IsMatch(phone))
                {
                    // The input is trimmed and upper-cased, then compared exactly with CheckCode.
                    if (_validCode.CheckCode.Equals(TxtValidCode.Text.Trim().ToUpper()))
                    {
                       Tuple<bool, string> tuple = SendPhoneVCodeToServer(_registerOrForgetType, phone);
                       // The server's message is shown on success as well as on failure.
                       ErrorTip.Text = tuple.Item2;
                       if (!tuple.Item1)
                       {
                           return false;
                       }
                    }
                    else
                    {
                        ErrorTip.Text = AIStringUtil.GetString(44733228 /*验证码输入错误，请重试*/);
                        return false;
                    }
                }
                else
                {
                    ErrorTip.Text = AIStringUtil.GetString(44733253 /*请填写正确的手机号*/);
                    return false;
                }
            }
            else
            {
                ErrorTip.Text = AIStringUtil.GetString(44733276 /*手机号不能为空*/);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns whether the code was sent and the message to show. If DataCenter fails to
        /// initialise, it throws, and the exception leaves DoCheck and reaches the click handler.
        /// </summary>
        private Tuple<bool, string> SendPhoneVCodeToServer(int type, string phone)
        {
            if (!DataCenterContext.Init())
            {
                throw new Exception(AIStringUtil.GetString(44735135 /*DataCenter初始化失败*/));
            }

            SendPhoneCodeReq req = new SendPhoneCodeReq() { sPhoneNum = phone };
            if (type == 1)
            {
                // The mode maps to the request status: 3 for register, 1 for forgot password.
                req.iStatus = 3;//注册
            }
            else if (type == 2)
            {
                req.iStatus = 1;//忘记密码
            }
            Response<SendPhoneCodeRsp> response = DataCenterContext.Get<IAccountService>().DoSendPhoneVerifyCodeEx(req);
            // A null response or null data gives the generic send-failed message.
            if (response?.Data != null)
            {
                if (response.Data.iRetCode == 0)
                {
                    // The SMS verify button becomes usable only after a code has actually been
                    // sent.
                    BtnGetSmsVCode.IsEnabled = true;//验证码发送成功后解锁验证按钮
                    return new Tuple<bool, string>(true, response.Data.sRetMsg);
                }
                return new Tuple<bool, string>(false, response.Data.sRetMsg);
            }
            return new Tuple<bool, string>(false, AIStringUtil.GetString(44733299 /*验证码发送出错，请重试*/));
        }
    }
}
