/*
 * Carries a reply with an on/off flag for an account, plus the partner's return code and message,
 * and moves it through the tagged protocol stream. WriteTo emits the four fields under tags 0 to
 * 3, ReadFrom reads the same tags back through the public setters, and Display prints them with
 * their property names as labels.
 */
namespace LANBENOR.Model
{
    using System.Text;

    using LANBENOR.Core.Protocol;

    /// <summary>
    ///量化策略权限
    /// </summary>
    public sealed class StrategyPrivilegeRsp : ProtocolStruct
    {
        
        /// <summary> 开关标志 </summary>
        private int _iIsOn = 0;
        /// <summary>账户ID</summary>
        private string _sAccountId = string.Empty;
        /// <summary> 接入方的返回码 </summary>
        private int _iRetCode = 0;
        /// <summary> 返回的消息 </summary>
        private string _sRetMsg = string.Empty;
        /// <summary>
        /// 量化策略权限
        /// </summary>
        public StrategyPrivilegeRsp() { }
        /// <summary>
        /// 账户ID
        /// </summary>
        public string sAccountId
        {
            set { _sAccountId = value; }
            get { return _sAccountId; }
        }
        /// <summary>
        /// 开关标志
        /// </summary>
        public int iIsOn
        {
            set { _iIsOn = value; }
            get { return _iIsOn; }
        }
        
        /// <summary>
        /// 接入方的返回码
        /// </summary>
        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }       	
        /// <summary>
        /// 返回的消息
        /// </summary>
        public string sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }       

		/// <summary>
		/// Tag numbers, not declaration order, place each field on the wire: the account ID is
		/// declared second but written under tag 0, so ReadFrom must use the same number for each
		/// field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._sAccountId, 0);
            _os.Write( this._iIsOn, 1);
            _os.Write( this._iRetCode, 2);
            _os.Write( this._sRetMsg, 3);
		}
		
		/// <summary>
		/// Each Read call gets the current backing value together with the tag, and its result
		/// replaces that field through the property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            sAccountId = _is.Read( this._sAccountId, 0, false );
            iIsOn = _is.Read( this._iIsOn, 1, false );
            iRetCode = _is.Read( this._iRetCode, 2, false );
            sRetMsg = _is.Read( this._sRetMsg, 3, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._sAccountId, "sAccountId" );
            _ds.Display( this._iIsOn, "iIsOn" );
            _ds.Display( this._iRetCode, "iRetCode" );
            _ds.Display( this._sRetMsg, "sRetMsg" );
        }
    }
}
