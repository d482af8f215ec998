/*
 * Request for the strategy selection list, holding an entry-point type, an account ID and a second
 * type code, serialized as three tagged fields 0 to 2. ReadFrom decodes the same tags back through
 * the properties, and Display prints them under their property names.
 */
namespace LANBENOR.Model
{
    using System.Text;

    using LANBENOR.Core.Protocol;

    /// <summary>
    ///精选列表请求
    /// </summary>
    public sealed class StrategySelectReq : ProtocolStruct
    {
        
        /// <summary> 类型(1主页入口，2小铃铛，3header，4智能选股) </summary>
        private int _iType = 0;
        /// <summary> 账户ID，类型(1,3主页入口和header传入) </summary>
        private string _accountId = string.Empty;
        /// <summary> 类型(1主页，2智能选股) </summary>
        private int _iWhois = 0;
        /// <summary>
        /// 精选列表请求
        /// </summary>
        public StrategySelectReq() { }
        /// <summary>
        /// 类型(1主页入口，2小铃铛，3header，4智能选股)
        /// </summary>
        public int iType
        {
            set { _iType = value; }
            get { return _iType; }
        }
        /// <summary>
        /// 账户ID，类型(1,3主页入口和header传入)
        /// </summary>
        public string accountId
        {
            set { _accountId = value; }
            get { return _accountId; }
        }
        /// <summary>
        /// 类型(1主页，2智能选股)
        /// </summary>
        public int iWhois
        {
            set { _iWhois = value; }
            get { return _iWhois; }
        }
        
		/// <summary>
		/// Every field is written whatever iType holds, so an unneeded accountId still goes out as
		/// its current value, an empty string by default.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._iType, 0);
            _os.Write( this._accountId, 1);
            _os.Write( this._iWhois, 2);
		}
		
		/// <summary>
		/// Read order and tag numbers mirror WriteTo, and each read is given the current field
		/// value and the tag.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            iType = _is.Read( this._iType, 0, false );
            accountId = _is.Read( this._accountId, 1, false );
            iWhois = _is.Read( this._iWhois, 2, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._iType, "iType" );
            _ds.Display( this._accountId, "accountId" );
            _ds.Display( this._iWhois, "iWhois" );
        }
    }
}
