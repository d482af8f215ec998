/*
 * Holds the bindable state of one remote-assistance session: the user, the local and peer codes,
 * text describing each side, and flags for calling, agreement, role and final connection. Every
 * setter stores its value and raises a change notification so bindings refresh. The hosting window
 * assigns its own handlers to ConnectExecute and RefreshCodeExecute. The Connect and RefreshCode
 * commands only forward to those callbacks, gated by the two CanConnectExecute checks, so the
 * callbacks must be set before either command runs.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using LANBENOR.Core;

namespace LANBENOR.RDP
{
    /// <summary>
    /// RemoteAssistanceViewModel
    /// </summary>
    public class RemoteAssistanceViewModel : ViewModelBase
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public RemoteAssistanceViewModel()
        {

        }

        /// <summary>
        /// User Information
        /// </summary>
        public AccountInfo UserInfo
        {
            get { return _UserInfo; }
            set
            {
                _UserInfo = value;
                OnPropertyChanged(() => UserInfo);
            }
        }
        private AccountInfo _UserInfo;

        /// <summary>
        /// User Name
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                OnPropertyChanged(() => UserName);
            }
        }
        private string _UserName;

        /// <summary>
        /// Department Information
        /// </summary>
        public string UserDepartment
        {
            get { return _UserDepartment; }
            set
            {
                _UserDepartment = value;
                OnPropertyChanged(() => UserDepartment);
            }
        }
        private string _UserDepartment;

        /// <summary>
        /// Group Information
        /// </summary>
        public string UserGroup
        {
            get { return _UserGroup; }
            set
            {
                _UserGroup = value;
                OnPropertyChanged(() => UserGroup);
            }
        }
        private string _UserGroup;

        /// <summary>
        /// Whether has a call
        /// </summary>
        public bool IsCalling
        {
            // True while a request is outstanding, whether this side sent it or received it and
            // has not yet answered. Both connect checks refuse while it is set.
            get { return _IsCalling; }
            set
            {
                _IsCalling = value;
                OnPropertyChanged(() => IsCalling);
            }
        }
        private bool _IsCalling;

        /// <summary>
        /// Curren code
        /// </summary>
        public string Code
        {
            // Read by the parameterless check that gates RefreshCode, so a null or empty code
            // disables refreshing.
            get { return _Code; }
            set 
            {
                _Code = value;
                OnPropertyChanged(() => Code);
            }
        }
        private string _Code;

        /// <summary>
        /// server code
        /// </summary>
        public string ServerCode
        {
            // The window copies the shared server and customer codes into this property and
            // CustomerCode after a request is sent or received.
            get { return _ServerCode; }
            set
            {
                _ServerCode = value;
                OnPropertyChanged(() => ServerCode);
            }
        }
        private string _ServerCode;

        /// <summary>
        /// user code
        /// </summary>
        public string CustomerCode
        {
            get { return _CustomerCode; }
            set
            {
                _CustomerCode = value;
                OnPropertyChanged(() => CustomerCode);
            }
        }
        private string _CustomerCode;

        /// <summary>
        /// whether has agreed
        /// </summary>
        public bool AgreementState
        {
            // Must be true before a connection is allowed. The window also answers an incoming
            // request as busy while it is false.
            get { return _AgreementState; }
            set
            {
                _AgreementState = value;
                OnPropertyChanged(() => AgreementState);
            }
        }
        private bool _AgreementState;

        /// <summary>
        /// Err info
        /// </summary>
        public string ConnectError
        {
            get { return _ConnectError; }
            set
            {
                _ConnectError = value;
                OnPropertyChanged(() => ConnectError);
            }
        }
        private string _ConnectError;

        /// <summary>
        /// Customer work info
        /// </summary>
        public string Customer
        {
            // Holds the peer's message text when this side is the server. The window fills it from
            // the Msg entry of pushed packets.
            get
            {
                return _Customer;

            }
            set
            {
                _Customer = value;
                OnPropertyChanged(() => Customer);
            }
        }
        private string _Customer;
        /// <summary>
        /// Server work info
        /// </summary>
        public string Server 
        {
            // Filled instead of Customer when this side is not the server.
            get
            {
                return _Server;
            }
            set
            {
                _Server = value;
                OnPropertyChanged(() => Server);
            }
        }
        private string _Server;

        /// <summary>
        /// whether server
        /// </summary>
        public bool IsServer
        {
            // Decides which peer fields the window fills. When it is set, a typed code is the
            // customer's code and the peer's text goes to Customer.
            get { return _IsServer; }
            set
            {
                _IsServer = value;
                OnPropertyChanged(() => IsServer);
            }
        }
        private bool _IsServer;

        /// <summary>
        /// whether initiator
        /// </summary>
        public bool IsInitiator
        {
            // True only on the side that sent the request. It decides whether a timeout shows an
            // error and which status is sent if the window closes during a call.
            get { return _IsInitiator; }
            set
            {
                _IsInitiator = value;
                OnPropertyChanged(() => IsInitiator);
            }
        }
        private bool _IsInitiator;

        /// <summary>
        /// role
        /// </summary>
        public int Role
        {
            // The window raises this by 5 on each code refresh and resets it to 5000 once it
            // passes 60000.
            get { return _Role; }
            set
            {
                _Role = value;
                OnPropertyChanged(() => Role);
            }
        }
        private int _Role;

        /// <summary>
        /// 最终是否发起到连接ts控件再处理
        /// </summary>
        public bool IsConnect
        {
            // Set true only when the session should go on to the remote desktop control: after
            // this side accepts, or after the peer answers with a connecting status.
            get { return _IsConnect; }
            set 
            {
                _IsConnect = value;
                OnPropertyChanged(() => IsConnect);
            }
        }
        private bool _IsConnect;

        /// <summary>
        /// 远程代码验证执行回调
        /// </summary>
        public Action<string> ConnectExecute { get; set; }
        /// <summary>
        /// 刷新按钮执行回调
        /// </summary>
        public Action RefreshCodeExecute { get; set; }

        /// <summary>
        /// A new command is built on every read. Its parameter is the typed code, and it runs only
        /// when CanConnectExecute(string) allows it.
        /// </summary>
        public ICommand Connect 
        {
            get
            {
                return new RelayCommand<string>(
                    (x) => ConnectExecute(x),
                    (x) => CanConnectExecute(x));
            }
        }

        /// <summary>
        /// Forwards to RefreshCodeExecute and uses the parameterless check, so refreshing is
        /// blocked during a call or while Code is empty.
        /// </summary>
        public ICommand RefreshCode
        {
            get
            {
                return new RelayCommand(
                    () => RefreshCodeExecute(),
                    () => CanRefreshCodeExecute());
            }
        }
        /// <summary>
        /// 判定条件屏蔽输入连接码文本框的回车事件。
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanConnectExecute(string parameter)
        {
            // The checks run in order: no call in progress, then a non-null and non-empty code,
            // then the agreement flag decides. Example: for parameter "123" with IsCalling false
            // and AgreementState false, the result is false.
            if (IsCalling)
            {
                return false;
            }
            if (parameter == null)
            {
                return false;
            }
            if (String.IsNullOrEmpty(parameter.ToString()))
            {
                return false;
            }
            return AgreementState;
        }

        /// <summary>
        /// Unlike the public overload, this ignores AgreementState and tests the stored Code
        /// instead of a parameter.
        /// </summary>
        private Boolean CanConnectExecute()
        {
            return !IsCalling && !String.IsNullOrEmpty(Code) ;
        }

        private bool CanRefreshCodeExecute()
        {
            // Refreshing is allowed under exactly the same condition.
            return CanConnectExecute();
        }
    }
}
