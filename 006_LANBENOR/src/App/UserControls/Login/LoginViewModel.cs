/*
 * Drives the login and registration screen: bound properties hold the account, password,
 * verification code and registration input, and several settings read and write the shared
 * AppConfig singleton directly so they persist. LoginCommand is gated by LoginValid and hands off
 * to Login, which runs a LoginAttempt on a worker thread and then its completion handler. The
 * per-mode helpers (password, request, scan, refresh) call IHttpAuthorService, pass the token data
 * to DataCenterContext.LoginedHandle and record the login type. Failures are reported through
 * LoginBuryPointAction and then either an error window dispatched to the UI thread or an exception
 * thrown back to the worker. The constructor may start a login before any caller has assigned the
 * event delegates.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Launcher.UserControls;
using LANBENOR.Launcher.UserControls.Login;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.Model.HttpModel.UpdateUserInfo;
using AccountInfo = LANBENOR.Model.HttpModel.UpdateUserInfo.AccountInfo;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Wpf = System.Windows.Input;
namespace LANBENOR.App.UserControls.Login
{
	/// <summary>
	/// LoginViewModel
	/// </summary>
	public partial class LoginViewModel : ViewModelBase
	{
		#region 静态变量
		/// <summary>
		/// 初始状态是否已完成
		/// </summary>
		public bool PreLoadFinished;
		/// <summary>
		/// 登录状态变化的事件
		/// </summary>
		public Action<Tuple<LoginStatusEnum, Exception>> LoginStatusEvent;
		/// <summary>
		/// 已注册完成
		/// </summary>
		public Action RegistedEvent;
		/// <summary>
		/// 注册出现错误
		/// </summary>
		public Action<string> RegistedErrorEvent;
		/// <summary>
		/// 清空xaml密码框的事件
		/// </summary>
		public Action ClearXamlPasswordEvent;
		#endregion

		#region 令牌
		/// <summary>
		/// 登录令牌
		/// </summary>
		public const string LoginToken = "LoginToken_0809";
		#endregion


		#region 字段&属性
		/// <summary>
		/// Thrown when the server reports success but local handling of the result fails; the text
		/// is built once per instance from CoreConfig.AppName.
		/// </summary>
		private string loginUnKnowError = "出现未知问题,请重新启动" + CoreConfig.AppName + ",联系客服";

		/// <summary>
		/// 登录打点回调事件
		/// </summary>
		public Action<string, string> LoginBuryPointAction;

		/// <summary>
		/// 登录错误跳转事件
		/// </summary>
		public Action<JumpType> ErrorJumped;

		/// <summary>
		/// 登录打点类型
		/// </summary>
		public int BuryLoginType = -1;

		/// <summary>
		/// 登录计时
		/// </summary>
		private Stopwatch stopwatch = new Stopwatch();

		/// <summary>
		/// 登录重试次数
		/// </summary>
		private int loginRetryTimes;

		/// <summary>
		/// 登录方式
		/// </summary>
		private E_LOGIN_TYPE loginTypeValue = E_LOGIN_TYPE.PASSWORD;
		/// <summary>
		/// 登录方式
		/// </summary>
		public E_LOGIN_TYPE loginType { get { return loginTypeValue; } set { loginTypeValue = value; } }

		/// <summary>
		/// 第三方授权获取的ThreeCode
		/// </summary>
		private string threeCode;
		/// <summary>
		/// 第三方授权获取的ThreeCode
		/// </summary>
		public string ThreeCode { get { return threeCode; } set { threeCode = value; } }

		/// <summary>
		/// 第三方授权获取的OpenId
		/// </summary>
		private string openId;
		/// <summary>
		/// 第三方授权获取的OpenId
		/// </summary>
		public string OpenId { get { return openId; } set { openId = value; } }

		/// <summary>
		/// 验证码发送总次数
		/// </summary>
		private int msgSendTimes;
		/// <summary>
		/// 验证码发送总次数
		/// </summary>
		public int MsgSendTimes { get { return msgSendTimes; } set { msgSendTimes = value; } }

		/// <summary>
		/// 验证码是否验证过
		/// </summary>
		private bool validCodeIsVerify;
		/// <summary>
		/// 验证码是否验证过
		/// </summary>
		public bool ValidCodeIsVerify { get { return validCodeIsVerify; } set { validCodeIsVerify = value; OnPropertyChanged("ValidCodeIsEnable"); } }

		/// <summary>
		/// 遮罩层visible
		/// </summary>
		private Visibility maskPanelVisibility;
		/// <summary>
		/// 遮罩层visible
		/// </summary>
		public Visibility MaskPanelVisibility { get { return maskPanelVisibility; } set { maskPanelVisibility = value; OnPropertyChanged(() => MaskPanelVisibility); } }

		/// <summary>
		/// 登录中的状态
		/// </summary>
		private bool isLogining = false;
		/// <summary>
		/// 登录中的状态
		/// </summary>
		public bool IsLogining { get { return isLogining; } set { isLogining = value; OnPropertyChanged(() => IsLogining); } }

		/// <summary>
		/// 第三方登录认证后返回的数据
		/// </summary>
		private object threeDataModel;
		/// <summary>
		/// 第三方登录认证后返回的数据
		/// </summary>
		public object ThreeDataModel { get { return threeDataModel; } set { threeDataModel = value; } }

		/// <summary>
		/// 密码登录面板的显示隐藏属性
		/// </summary>
		private Visibility pswdLoginVisibility = Visibility.Visible;
		/// <summary>
		/// 密码登录面板的显示隐藏属性
		/// </summary>
		public Visibility PswdLoginVisibility { get { return pswdLoginVisibility; } set { pswdLoginVisibility = value; OnPropertyChanged("PswdLoginVisibility"); } }

		/// <summary>
		/// 验证码登录面板的显示隐藏属性
		/// </summary>
		private Visibility msgLoginVisibility = Visibility.Collapsed;
		/// <summary>
		/// 验证码登录面板的显示隐藏属性
		/// </summary>
		public Visibility MsgLoginVisibility { get { return msgLoginVisibility; } set { msgLoginVisibility = value; OnPropertyChanged("MsgLoginVisibility"); } }

		/// <summary>
		/// 扫码登陆的acountid
		/// </summary>
		private long acountId;
		/// <summary>
		/// 扫码登陆的acountid
		/// </summary>
		public long AcountId { get { return acountId; } set { acountId = value; } }

		/// <summary>
		/// 扫码登陆的票据（用于公钥加密）
		/// </summary>
		private AccountTicket accountTicket;
		/// <summary>
		/// 扫码登陆的票据（用于公钥加密）
		/// </summary>
		public AccountTicket AccountTicket { get { return accountTicket; } set { accountTicket = value; } }

		/// <summary>
		/// 用户账号属性
		/// </summary>
		public string UserName { get { return Singleton<AppConfig>.Instance.UserName; } set { Singleton<AppConfig>.Instance.UserName = value; OnPropertyChanged("UserName"); } }

		/// <summary>
		/// 登录密码
		/// </summary>
		private string userPassword;
		/// <summary>
		/// 登录密码
		/// </summary>
		public string UserPassword { get { return userPassword; } set { userPassword = value; OnPropertyChanged(() => UserPassword); } }

		/// <summary>
		/// 验证码属性
		/// </summary>
		private string verifyCode;
		/// <summary>
		/// 验证码属性
		/// </summary>
		public string VerifyCode { get { return verifyCode; } set { verifyCode = value; OnPropertyChanged("VerifyCode"); } }

		/// <summary>
		/// 记住密码属性
		/// </summary>
		public bool RememberPassword
		{
			get
			{
				// An unset (null) setting reads as false.
				return Singleton<AppConfig>.Instance.RememberPassword.GetValueOrDefault(false);
			}
			set
			{
				Singleton<AppConfig>.Instance.RememberPassword = value;
				OnPropertyChanged("RememberPassword");
				// Turning remember-password off also turns auto login off, so AutoLogin true
				// always implies RememberPassword true; the AutoLogin setter keeps the same rule
				// from the other side.
				if (!value)
				{
					Singleton<AppConfig>.Instance.AutoLogin = value;
					OnPropertyChanged("AutoLogin");
				}
			}
		}
		/// <summary>
		/// 是否自动消息提示
		/// </summary>
		public bool AutoStart_Msg
		{
			get
			{
				// An unset (null) setting reads as false.
				return Singleton<AppConfig>.Instance.AutoStart_Msg.GetValueOrDefault(false);
			}
			set
			{
				Singleton<AppConfig>.Instance.AutoStart_Msg = value;
				OnPropertyChanged("AutoStart_Msg");
			}
		}
		/// <summary>
		/// 自动登录
		/// </summary>
		public bool AutoLogin
		{
			get
			{
				// An unset (null) setting reads as false.
				return Singleton<AppConfig>.Instance.AutoLogin.GetValueOrDefault(false);
			}
			set
			{
				Singleton<AppConfig>.Instance.AutoLogin = value;
				OnPropertyChanged("AutoLogin");
				// Enabling auto login forces remember-password on; disabling it leaves
				// remember-password unchanged.
				if(value)
				{
					Singleton<AppConfig>.Instance.RememberPassword = value;
					OnPropertyChanged("RememberPassword");
				}
			}
		}

		/// <summary>
		/// 状态文本的属性
		/// </summary>
		private string stateMsg;
		/// <summary>
		/// 状态文本的属性
		/// </summary>
		public string StateMsg { get { return stateMsg; } set { stateMsg = value; OnPropertyChanged(() => StateMsg); } }

		/// <summary>
		/// 登录事件
		/// </summary>
		public Wpf.ICommand LoginCommand
		{
			get
			{
				// A new command is built on every read; LoginValid supplies CanExecute and
				// LoginAction the work.
				return new RelayCommand(LoginAction, LoginValid);
			}
		}

		/// <summary>
		/// 下拉框移除
		/// </summary>
		public Wpf.ICommand DelectCommand
		{
			get
			{
				// The string parameter is the account to drop from the saved list.
				return new RelayCommand<string>(DelectLogin, DelectLoginValid);
			}
		}

		/// <summary>
		/// 调用子页
		/// </summary>
		public Wpf.ICommand RegisterCommand
		{
			get
			{
				// RegistedValaid runs RegistedVerify, which also rewrites Register_ErrorMsg each
				// time the command state is queried.
				return new RelayCommand(RegistedAction, RegistedValaid);
			}
		}

		/// <summary>
		/// 登录账号获得
		/// </summary>
		private ObservableCollection<string> logins;
		/// <summary>
		/// 登录账号获得
		/// </summary>
		public ObservableCollection<string> Logins
		{
			get
			{
				// Loaded lazily from LoginHandler on the first read; the setter replaces the list
				// and notifies the view.
				return logins ?? (logins = this.LoadLogins());
			}
			set
			{
				logins = value;
				this.OnPropertyChanged("Logins");
			}
		}

		/// <summary>
		/// 注册用户
		/// </summary>
		private string userName_Register;
		/// <summary>
		/// 注册用户
		/// </summary>
		public string UserName_Register { get { return userName_Register; } set { userName_Register = value; OnPropertyChanged("UserName_Register"); } }

		/// <summary>
		/// 验证码
		/// </summary>
		private string verifyCode_Register;
		/// <summary>
		/// 验证码
		/// </summary>
		public string VerifyCode_Register { get { return verifyCode_Register; } set { verifyCode_Register = value; OnPropertyChanged("VerifyCode_Register"); } }

		/// <summary>
		/// 注册密码
		/// </summary>
		private string userPassword_Register;
		/// <summary>
		/// 注册密码
		/// </summary>
		public string UserPassword_Register { get { return userPassword_Register; } set { userPassword_Register = value; OnPropertyChanged("UserPassword_Register"); } }

		/// <summary>
		/// 注册错误提示
		/// </summary>
		private string register_ErrorMsg;
		/// <summary>
		/// 注册错误提示
		/// </summary>
		public string Register_ErrorMsg { get { return register_ErrorMsg; } set { register_ErrorMsg = value; OnPropertyChanged("Register_ErrorMsg"); } }

		/// <summary>
		/// 验证码按钮是否可用
		/// </summary>
		private bool register_validCodeIsEnable;
		/// <summary>
		/// 验证码按钮是否可用
		/// </summary>
		public bool Register_ValidCodeIsEnable { get { return register_validCodeIsEnable; } set { register_validCodeIsEnable = value; OnPropertyChanged("Register_ValidCodeIsEnable"); } }

		/// <summary>
		/// 注册短息是否已发送
		/// </summary>
		private bool isRegisterMsgSended;
		/// <summary>
		/// 注册短息是否已发送
		/// </summary>
		public bool IsRegisterMsgSended { get { return isRegisterMsgSended; } set { isRegisterMsgSended = value; } }
		#endregion

		/// <summary>
		/// 是否是注册过
		/// </summary>
		public bool IsRegister { get; set; }

		/// <summary>
		/// 构造函数
		/// </summary>
		public LoginViewModel()
		{
			//记住密码则填充密码
			if (Singleton<AppConfig>.Instance.RememberPassword.HasValue)
			{
				// The saved password is filled in only when the flag is set and true; a null flag
				// leaves the field empty.
				if (Singleton<AppConfig>.Instance.RememberPassword.Value)
				{
					UserPassword = Singleton<AppConfig>.Instance.Password;
				}
			}
			var msgCenterStarted = false;
			//自动消息提醒
			if (Singleton<AppConfig>.Instance.AutoStart_Msg.HasValue)
			{
				// Refresh-token login needs both the message-center flag and a non-empty stored
				// RefreshToken.
				if (Singleton<AppConfig>.Instance.AutoStart_Msg.Value && !string.IsNullOrEmpty(Singleton<AppConfig>.Instance.RefreshToken))
				{
					UserPassword = "1";
					// Through the setter this also forces RememberPassword on.
					AutoLogin = true;
					Login(LoginType.REFRESH);
					// Marks that a login has started so the auto-login branch below does not start
					// a second one.
					msgCenterStarted = true;
				}
			}
			//自动登录
			if (!msgCenterStarted && Singleton<AppConfig>.Instance.AutoLogin.HasValue)
			{
				if (Singleton<AppConfig>.Instance.AutoLogin.Value)
				{
					BuryLoginType = 6;
					// Runs LoginAction with the current loginType, which starts as PASSWORD.
					LoginCommand.Execute(null);
				}
			}
			// Login runs in the background, so the mask is hidden here before any login started
			// above has finished.
			MaskPanelVisibility = Visibility.Collapsed;
		}

		/// <summary>
		/// 登录
		/// </summary>
		public void Login(LoginType loginType)
		{
			// Each call gets its own attempt object carrying the view model and the requested
			// kind.
			var attempt = new LoginAttempt();
			attempt.ViewModel = this;
			attempt.Kind = loginType;
			//异步登录
			Task.Run(new Func<bool>(attempt.Execute)).ContinueWith(new Action<Task<bool>>(attempt.OnCompleted));
		}

		/// <summary>
		/// 更换账户
		/// </summary>
		/// <param name="username">账户名称</param>
		public void ChangeUser(string username)
		{
			// Exact username match; the first saved entry wins and a null store yields no match.
			var loginInfo = LoginHandler.Get()?.FirstOrDefault(p => p.Username == username);
			if (loginInfo != null)
			{
				// Order matters: AutoLogin true first forces remember on, then RememberPassword
				// false turns auto login back off, so a saved pair (auto true, remember false)
				// ends as both false.
				AutoLogin = loginInfo.AutoLogin;
				RememberPassword = loginInfo.RememberPassword;
				
				// A password that IsNull reports as null is passed through unchanged; otherwise
				// the stored value is decrypted with EncryptHelper.
				this.UserPassword = loginInfo.Password.IsNull() ? loginInfo.Password : EncryptHelper.Instance.DecryptString(loginInfo.Password);
			}
			else
			{
				// Unknown accounts clear both flags and the password so nothing from the previous
				// account remains.
				AutoLogin = false;
				RememberPassword = false;
				UserPassword = string.Empty;
			}
		}

		/// <summary>
		/// 判断登录
		/// </summary>
		bool LoginValid()
		{
			//不允许为空，或已经登录中
			if (string.IsNullOrWhiteSpace(UserName) || IsLogining)
				return false;
			// Third-party, scan and automatic modes can never be started from the login button.
			switch (loginType)
			{
				case E_LOGIN_TYPE.QQ:
				case E_LOGIN_TYPE.WECHAT:
				case E_LOGIN_TYPE.SCAN:
				case E_LOGIN_TYPE.AUTO_LOGIN:
				case E_LOGIN_TYPE.AUTO_START_MSGCENTER:
					return false;
				// After three or more code requests a verified code is required; for example,
				// MsgSendTimes 3 with ValidCodeIsVerify false disables the button.
				case E_LOGIN_TYPE.MSGVERIFY:
					//获取验证码三次及以上未经过验证
					if (MsgSendTimes >= 3 && !ValidCodeIsVerify)
						return false;
					//验证码为空
					if (string.IsNullOrWhiteSpace(VerifyCode))
						return false;
					break;
				// ACCOUNT, PASSWORD and any other mode need a non-empty password.
				case E_LOGIN_TYPE.ACCOUNT:
				default:
					//密码为空
					if (string.IsNullOrWhiteSpace(UserPassword))
						return false;
					break;
			}

			return true;
		}

		/// <summary>
		/// 执行登录
		/// </summary>
		void LoginAction()
		{
			// Only the modes that LoginValid can enable start a login; ACCOUNT and PASSWORD both
			// map to LoginType.PASSWORD.
			switch (loginType)
			{
				case E_LOGIN_TYPE.ACCOUNT:
				case E_LOGIN_TYPE.PASSWORD:
					Login(LoginType.PASSWORD);
					break;
				case E_LOGIN_TYPE.MSGVERIFY:
					Login(LoginType.MSG);
					break;
				default:
					break;
			}
		}

		#region 注册
		/// <summary>
		/// 判断是否可以注册
		/// </summary>
		/// <returns></returns>
		private bool RegistedValaid()
		{
			return RegistedVerify();
		}

		/// <summary>
		/// 判断注册
		/// </summary>
		/// <returns></returns>
		private bool RegistedVerify()
		{
			// An untouched form (all three fields empty) clears the message instead of showing an
			// error.
			if (string.IsNullOrEmpty(UserName_Register) && string.IsNullOrEmpty(UserPassword_Register) && string.IsNullOrEmpty(VerifyCode_Register))
			{
				Register_ErrorMsg = string.Empty;
				return false;
			}
			// Checks run in a fixed order and only the first failure is shown; a valid phone with
			// the slider not done reports the slider message even if the password is empty.
			if (!RegexHelper.IsPhone(UserName_Register))
			{
				Register_ErrorMsg = "请输入正确的手机号";
				return false;
			}
			if (!Register_ValidCodeIsEnable)
			{
				Register_ErrorMsg = "滑块要滑动一下才能获取短信验证码";
				return false;
			}
			if (!IsRegisterMsgSended)
			{
				Register_ErrorMsg = "请先获取短信验证码!";
				return false;
			}
			if (string.IsNullOrEmpty(VerifyCode_Register))
			{
				Register_ErrorMsg = "验证码为空!";
				return false;
			}
			if (string.IsNullOrEmpty(UserPassword_Register))
			{
				Register_ErrorMsg = "密码为空";
				return false;
			}
			// Accepted lengths are 6 to 16 inclusive: 5 characters fails here, 16 passes.
			if (UserPassword_Register.Length < 6)
			{
				Register_ErrorMsg = "密码不能少于6位";
				return false;
			}
			if (UserPassword_Register.Length > 16)
			{
				Register_ErrorMsg = "密码不能超过16位";
				return false;
			}
			Register_ErrorMsg = string.Empty;
			return true;
		}

		/// <summary>
		/// 调用登录界面
		/// </summary>
		void RegistedSwitch()
		{
			// Clearing the flag makes RegistedVerify fail until a new SMS code is requested.
			IsRegisterMsgSended = false;
		}

		/// <summary>
		/// 调用注册
		/// </summary>
		void RegistedAction()
		{
			// 注册
			if (IsRegister)
			{
				// IsRegister chooses between creating a new account and the update path in
				// UpdateUserInfo.
				RegisteredInternal();
			}
			else
			{
				UpdateUserInfo();
			}
		}

		/// <summary>
		/// 调用注册
		/// </summary>
		private bool RegisteredInternal()
		{
			// The password is DES-encoded and sent as Base64; the phone number is encrypted with
			// RSAUtil using the configured PrivateKey.
			var passwordBuffer = EncryptUtil.EncodeDES(UserPassword_Register); //密码des加密
			var password = Convert.ToBase64String(passwordBuffer, 0, passwordBuffer.Length);
			var phone = RSAUtil.EncryptPhoneNumStr(UserName_Register, Singleton<AppAuthorConfigHandler>.Instance.PrivateKey);
			// The same encoded value is sent as both password and dupliPassword.
			var model = new FinishResigterHttpModel
			{
				comeFrom = GlobalConstant.ComeFrom,
				userName = UserName_Register,
				phone = phone,
				password = password,
				dupliPassword = password,
				phoneVerifyCode = VerifyCode_Register
			};
			// A null response returns false with no dialog and no RegistedErrorEvent.
			var model1 = DataCenterContext.Get<IHttpAuthorService>().FinishRegister(model);
			if (model1 != null)
			{
				if (model1.success)
				{
					Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("", BuryPoint_EventType.Event, BuryPoint_ActionType.Register, string.Empty, string.Empty, BuryPoint_LogType.NoReport);
					// Writing UserName stores the new phone number in AppConfig, so the login form
					// shows it.
					UserName = UserName_Register;
					var window = new LoginErrorWindow();
					window.SetType(JumpType.DoLogin, "注册成功");
					// ShowDialog blocks until the window is closed; RegistedEvent fires only
					// afterwards.
					window.ShowDialog();
					RegistedEvent?.Invoke();
					return true;
				}
				else
				{
					// The error event fires first; a code of 0 then gets a generic dialog, any
					// other code the server message with a hint to recover the password.
					HandlerOrgResponse(model1.code);
					if (model1.code == 0)
					{
						MessageLightDialog.ShowError("注册失败", Singleton<OemGlobalConfigHandler>.Instance.AppNameWithVersion);
					}
					else
					{
						MessageLightDialog.ShowError(model1.msg + "，建议您用忘记密码功能找回密码", Singleton<OemGlobalConfigHandler>.Instance.AppNameWithVersion);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 调用套用号
		/// </summary>
		private bool UpdateUserInfo()
		{
			var passwordBuffer = EncryptUtil.EncodeDES(UserPassword_Register); //密码des加密
			var password = Convert.ToBase64String(passwordBuffer, 0, passwordBuffer.Length);

			var model = new UpdateUserInfoReqModel()
			{
				modifyType = 2,
				accountInfo = new AccountInfo()
				{
					phone = RSAUtil.EncryptPhoneNumStr(UserName_Register, Singleton<AppAuthorConfigHandler>.Instance.PrivateKey),
					phoneVerifyCode = VerifyCode_Register,
					password = password,
					dupliPassword = password,
				}
			};

			var model1 = DataCenterContext.Get<IHttpAuthorService>().UpdateUserInfo(model);
			// Success needs both the success flag and code 0; a success flag with a non-zero code
			// is treated as failure.
			if (model1 != null && model1.success && model1.code == 0)
			{
				Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("", BuryPoint_EventType.Event, BuryPoint_ActionType.Register, string.Empty, string.Empty, BuryPoint_LogType.NoReport);

				var window = new LoginErrorWindow();
				window.SetType(JumpType.DoLogin, "套用成功");
				window.ShowDialog();
				RegistedEvent?.Invoke();
				return true;
			}
			else
			{
				// A null response is reported as code 0, which falls into the generic failure
				// message.
				HandlerOrgResponse(exPanCode: model1?.code ?? 0);
				if (model1 != null)
				{
					var window = new LoginErrorWindow();
					// The window shows the server's message and code.
					window.SetType(model1.msg, model1.code);
					window.ShowDialog();
				}
				else
				{
					MessageLightDialog.ShowError("套用失败", Singleton<OemGlobalConfigHandler>.Instance.AppNameWithVersion);
				}
			}
			return false;
		}

		/// <summary>
		/// 注册出现错误时候通知界面的
		/// </summary>
		private void HandlerOrgResponse(int exPanCode)
		{
			var res = string.Empty;
			// The text depends on both the code and IsRegister; for example, code 1019 with
			// IsRegister false yields the phone-verification error for the update path.
			if (exPanCode == 1003 || exPanCode == 1004)
			{
				res = IsRegister ? "手机号已被注册" : "该账号不存在，请直接使用账号登录";
			}
			else if (exPanCode == 1019 || exPanCode == 18223)
			{
				res = IsRegister ? "手机验证码错误：请重新输入" : "手机验证错误：请重新输入";
			}
			else
			{
				res = IsRegister ? "注册失败，请检查手机，网络或重试" : "套用失败，请检查手机，网络或重试";
			}

			// Nothing is shown here; the view decides how to display the text.
			RegistedErrorEvent?.Invoke(res);
		}
		#endregion

		/// <summary>
		/// 密码登录
		/// </summary>
		/// <returns>登录成功或者失败</returns>
		private bool LoginByPassword()
		{
			var request = new LoginRequestContext();
			request.ViewModel = this;
			request.PrimaryText = string.Empty;
			request.SecondaryText = string.Empty;
			// Each step is timed through CalcTimeLogger; PrepareCredentials must run before
			// RequestLogin.
			LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(request.PrepareCredentials), "准备登录参数", false);
			request.Response = null;
			LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(request.RequestLogin), "请求登录", false);
			// If RequestLogin leaves Response null, the method falls through and returns false.
			if (request.Response != null)
			{
				if (request.Response.success)
				{
					var result = new LoginResultContext();
					result.Context = request;
					// Succeeded starts false and only HandleLoginResult can set it, so a server
					// success that is not confirmed locally ends in loginUnKnowError.
					result.Succeeded = false;
					LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(result.HandleLoginResult), "处理登录结果", false);
					if (result.Succeeded)
					{
						LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(result.Context.SaveLoginState), "保存登录信息", false);
						// The retry counter is a field shared across calls, so it is reset on
						// every exit path.
						loginRetryTimes = 0;
						return true;
					}
					throw new Exception(loginUnKnowError);
				}
				// The one-argument overload only reports the code for tracking; handling is chosen
				// by the branches below.
				HandlerCodeResponse(request.Response.code);
				if (request.Response.code == 1019)
				{
					// The window is queued on the UI thread at background priority and the method
					// returns false without waiting for it.
					Application.Current.Dispatcher.BeginInvoke(new Action(request.ShowLoginFailure), DispatcherPriority.Background);
				}
				else if (request.Response.code == 1015 || request.Response.code == 1016)
				{
					Application.Current.Dispatcher.BeginInvoke(new Action(request.ShowPasswordChanged), DispatcherPriority.Background);
				}
				else if (request.Response.code == 1001)
				{
					//重试三次
					if (loginRetryTimes < 3)
					{
						// Code 1001 retries recursively: counts 0, 1 and 2 each retry, so up to
						// four requests in total; at 3 the counter is reset and an exception is
						// thrown.
						loginRetryTimes++;
						return LoginByPassword();
					}
					else
					{
						loginRetryTimes = 0;
						throw new Exception("登录失败,请稍后重试");
					}
				}
				else
				{
					// Other codes either queue an error window (-1, 1003, 1004) and return false,
					// or throw with the server message.
					HandlerCodeResponse(request.Response.code, request.Response.msg);
				}
			}
			return false;
		}

		/// <summary>
		/// 调用登录
		/// </summary>
		/// <returns>登录成功或者失败</returns>
		private bool LoginByRequest()
		{
			// ACCOUNT, PASSWORD and SCAN send this empty model unchanged; unknown modes throw
			// before any request.
			var requestParam = new AuthorReqModel();
			switch (loginType)
			{
				case E_LOGIN_TYPE.QQ:
					requestParam = HandlerQQLogin();
					break;
				case E_LOGIN_TYPE.WECHAT:
					requestParam = HandlerWeChatLogin();
					break;
				case E_LOGIN_TYPE.MSGVERIFY:
					// The phone format is checked before the request is built, so an invalid
					// number never reaches the server.
					if (!RegexHelper.IsPhone(UserName))
					{
						throw new Exception("请输入正确的手机号");
					}
					requestParam = HandlerMsgVerifyCodeLogin();
					break;
				case E_LOGIN_TYPE.ACCOUNT:
				case E_LOGIN_TYPE.PASSWORD:
				case E_LOGIN_TYPE.SCAN:
					break;
				default:
					throw new Exception("选中的登录模块不存在");
			}

			var model1 = DataCenterContext.Get<IHttpAuthorService>().Login(requestParam);
			if (model1 != null)
			{
				if (model1.success)
				{
					// The login counts only when LoginedHandle accepts the token data.
					if (DataCenterContext.LoginedHandle(model1.data))
					{
						if (loginType == E_LOGIN_TYPE.MSGVERIFY)
						{
							// Message logins store the refresh token and switch auto login off
							// before saving; the AutoLogin setter leaves RememberPassword
							// unchanged when set to false.
							DataCenterContext.LoginType = LoginType.MSG;
							Singleton<AppConfig>.Instance.RefreshToken = model1.data?.refresh_token;
							AutoLogin = false;
							Singleton<AppConfig>.Instance.SaveLoginInfo();
						}
						else
						{
							// Other modes record NORMAL plus the specific E_LOGIN_TYPE used.
							DataCenterContext.LoginType = LoginType.NORMAL;
							DataCenterContext.E_LoginType = loginType;
						}

						return true;
					}
					else
					{
						throw new Exception(loginUnKnowError);
					}
				}
				else
				{
					// The first call only reports the code; the second either queues an error
					// window or throws.
					HandlerCodeResponse(model1.code);
					HandlerCodeResponse(model1.code, model1.msg);
				}
			}
			return false;
		}

		/// <summary>
		/// 处理http响应状态
		/// </summary>
		/// <param name="code">响应code</param>
		private void HandlerCodeResponse(int code)
		{
			// Only invokes the tracking callback with a label, and does nothing when none is
			// assigned; 1016 and every unlisted code report the generic label.
			switch (code)
			{
				//两种情况都意思是登录失败
				case 1019:
				case 18223:
					LoginBuryPointAction?.Invoke("登录失败", string.Empty);
					break;
				// 修改密码之后其他端下线
				case 1015:
					LoginBuryPointAction?.Invoke("修改密码", string.Empty);
					break;
				case 1003:
				case 1004:
					LoginBuryPointAction?.Invoke("注销", string.Empty);
					break;
				default:
					LoginBuryPointAction?.Invoke("其他", string.Empty);
					break;
			}
		}

		/// <summary>
		/// 处理登录的http响应状态
		/// </summary>
		private void HandlerCodeResponse(int code, string msg)
		{
			var context = new LoginErrorContext();
			context.ErrorMessage = msg;
			context.ErrorCode = code;
			var errorCode = context.ErrorCode;
			// Codes -1, 1003 and 1004 queue the error window and return; every other code throws,
			// e.g. code 1019 with msg "x" throws "x，需要帮助请联系客服", so callers never continue normally
			// after such codes.
			if (errorCode == -1 || errorCode == 1003 || errorCode == 1004)
			{
				Application.Current.Dispatcher.BeginInvoke(new Action(context.ShowErrorWindow));
				return;
			}
			throw new Exception(context.ErrorMessage + "，需要帮助请联系客服");
		}

		/// <summary>
		/// 扫码登录
		/// </summary>
		private bool LoginByScan()
		{
			// The account id is sent as its decimal string.
			var model = DataCenterContext.Get<IHttpAuthorService>().LoginByScan(AcountId.ToString());
			if (model != null)
			{
				if (model.success)
				{
					if (DataCenterContext.LoginedHandle(model.data))
					{
						DataCenterContext.LoginType = LoginType.SCANNER;
						// The phone number comes from the account info just stored by
						// LoginedHandle and is null if that info is missing.
						UserName = DataCenterContext.AccountInfo?.sPhoneNum;
						Singleton<AppConfig>.Instance.UserName = UserName;
						// The current UserPassword is saved with the scanned account.
						Singleton<AppConfig>.Instance.Password = UserPassword;
						Singleton<AppConfig>.Instance.SaveLoginInfo();
						return true;
					}
					else
					{
						throw new Exception(loginUnKnowError);
					}
				}
				else
				{
					HandlerCodeResponse(model.code);
					HandlerCodeResponse(model.code, model.msg);
				}
			}
			return false;
		}

		/// <summary>
		/// 通过RefreshToken登录
		/// </summary>
		private bool LoginByRefresh()
		{
			// Uses the RefreshToken saved by an earlier message or refresh login.
			var model1 = DataCenterContext.Get<IHttpAuthorService>().LoginByRefresh(Singleton<AppConfig>.Instance.RefreshToken);
			if (model1 != null)
			{
				if (model1.success)
				{
					if (DataCenterContext.LoginedHandle(model1.data))
					{
						DataCenterContext.LoginType = LoginType.REFRESH;
						// Without a saved password, remember and auto login are switched off
						// directly on AppConfig, so no property-change notification reaches the
						// view.
						if (string.IsNullOrEmpty(Singleton<AppConfig>.Instance.Password))
						{
							Singleton<AppConfig>.Instance.RememberPassword = false;
							Singleton<AppConfig>.Instance.AutoLogin = false;
						}
						// The stored token is replaced with the one from this response before
						// saving.
						Singleton<AppConfig>.Instance.RefreshToken = model1.data?.refresh_token;
						Singleton<AppConfig>.Instance.SaveLoginInfo();
						return true;
					}
					else
					{
						if (string.IsNullOrEmpty(Singleton<AppConfig>.Instance.Password))
						{
							Singleton<AppConfig>.Instance.RememberPassword = false;
							Singleton<AppConfig>.Instance.AutoLogin = false;
						}
						// A rejected login result clears the token and saves before throwing, so
						// the next start does not retry it.
						Singleton<AppConfig>.Instance.RefreshToken = string.Empty;
						Singleton<AppConfig>.Instance.SaveLoginInfo();
						throw new Exception(loginUnKnowError);
					}
				}
				else
				{
					HandlerCodeResponse(model1.code);
					if (string.IsNullOrEmpty(Singleton<AppConfig>.Instance.Password))
					{
						Singleton<AppConfig>.Instance.RememberPassword = false;
						Singleton<AppConfig>.Instance.AutoLogin = false;
					}
					Singleton<AppConfig>.Instance.RefreshToken = string.Empty;
					Singleton<AppConfig>.Instance.SaveLoginInfo();

					// Code -1 queues the "自动登录失败" window and returns, so execution continues into
					// the cleanup below.
					HandlerCodeResponse(-1, "自动登录失败");
				}
			}
			// Reached on a null response or a server failure; the settings are cleared and saved
			// again and the method returns false.
			if (string.IsNullOrEmpty(Singleton<AppConfig>.Instance.Password))
			{
				Singleton<AppConfig>.Instance.RememberPassword = false;
				Singleton<AppConfig>.Instance.AutoLogin = false;
			}
			Singleton<AppConfig>.Instance.RefreshToken = string.Empty;
			Singleton<AppConfig>.Instance.SaveLoginInfo();
			return false;
		}

		/// <summary>
		/// 处理给第三方登录的认证数据
		/// </summary>
		/// <returns></returns>
		private AuthorReqModel HandlerQQLogin()
		{
			var requestParamModel = new AuthorReqModel();
			// If ThreeDataModel is not a TentcentResultModel, an empty request model is returned
			// without error.
			var data = ThreeDataModel as TentcentResultModel;
			if (data != null)
			{
				var model = data.data;
				if (model == null)
				{
					throw new Exception("QQ登录数据data为空");
				}
				// The first argument is the login-type enum value as a string; the unionId goes
				// last and the fourth argument is null.
				requestParamModel = new AuthorReqModel((int)E_LOGIN_TYPE.QQ + "", model.accessToken, model.openId, null, model.unionId);
				// The request and head image URL are kept in DataCenterContext for later use.
				DataCenterContext.ThridLoginInfo = requestParamModel;
				DataCenterContext.ThridHeadUrl = data.data.headImgUrl;
			}
			return requestParamModel;
		}

		/// <summary>
		/// 处理给第三方登录的认证数据
		/// </summary>
		private AuthorReqModel HandlerWeChatLogin()
		{
			var requestParamModel = new AuthorReqModel();
			var data = ThreeDataModel as TentcentResultModel;
			if (data != null)
			{
				var model = data.data;
				if (model == null)
				{
					throw new Exception("微信登录数据data为空");
				}
				// Matches the QQ branch except for the enum value and a non-null fourth argument.
				requestParamModel = new AuthorReqModel((int)E_LOGIN_TYPE.WECHAT + "", model.accessToken, model.openId, "<WECHAT_APP_ID>", model.unionId);
				DataCenterContext.ThridLoginInfo = requestParamModel;
				DataCenterContext.ThridHeadUrl = data.data.headImgUrl;
			}
			return requestParamModel;
		}

		private AuthorReqModel HandlerMsgVerifyCodeLogin()
		{
			// The message login sends UserName as the mobile number with grant_type
			// "confirmation_code".
			return new AuthorReqModel
			{
				mobile_num = UserName,
				confirmation_code = VerifyCode,
				grant_type = "confirmation_code"
			};
		}

		/// <summary>
		/// 删除帐号
		/// </summary>
		private void DelectLogin(string account)
		{
			// Removes the account from the persisted store by username, then from the bound list,
			// which is loaded first if not yet read.
			LoginHandler.Remove(new LoginInfo { Username = account });
			Logins.Remove(account);
		}

		/// <summary>
		/// 加载登录账户
		/// </summary>
		/// <returns></returns>
		private ObservableCollection<string> LoadLogins()
		{
			var logins = new ObservableCollection<string>();
			// A null store yields an empty collection rather than null.
			LoginHandler.Get()?.ForEach(login =>
			{
				logins.Add(login.Username);
			});
			return logins;
		}

		/// <summary>
		/// 等待预加载完成
		/// </summary>
		private bool WaitPreLoad()
		{
			//预加载没有加载完成，等待
			while (!PreLoadFinished)
			{
				// Polls every 100 ms with no timeout and returns true only once PreLoadFinished is
				// set; called on the UI thread it would block the UI.
				Thread.Sleep(100);
			}
			return true;
		}

		/// <summary>
		/// 一次登录的上下文
		/// </summary>
		private sealed partial class LoginAttempt
		{
			/// <summary>
			/// Both fields are set by Login before Execute is scheduled.
			/// </summary>
			public LoginViewModel ViewModel;
			public LoginType Kind;
		}

		/// <summary>
		/// 登录请求的上下文
		/// </summary>
		private sealed partial class LoginRequestContext
		{
			public LoginViewModel ViewModel;
			public string PrimaryText;
			public string SecondaryText;
			/// <summary>
			/// Filled by RequestLogin; null means no reply was received.
			/// </summary>
			public HttpResponseSingleData<TokenInfo> Response;
		}

		/// <summary>
		/// 登录结果的上下文
		/// </summary>
		private sealed partial class LoginResultContext
		{
			/// <summary>
			/// Set true only by HandleLoginResult.
			/// </summary>
			public bool Succeeded;
			public LoginRequestContext Context;
		}

		/// <summary>
		/// 登录错误的上下文
		/// </summary>
		private sealed partial class LoginErrorContext
		{
			/// <summary>
			/// Read by ShowErrorWindow when it runs on the UI thread.
			/// </summary>
			public string ErrorMessage;
			public int ErrorCode;
		}
	}
}
