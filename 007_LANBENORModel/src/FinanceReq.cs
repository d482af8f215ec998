using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A request that carries a nested UserInfo at tag 0 and a security code at tag 1.
    /// </summary>
    public sealed class FinanceReq : ProtocolStruct
    {
    	private UserInfo _stUserInfo;
    	public UserInfo stUserInfo
    	{
    		get
    		{
    			return _stUserInfo;
    		}
    		set
    		{
    			_stUserInfo = value;
    		}
    	}
    	/// <summary>
    	/// Starts empty rather than null.
    	/// </summary>
    	private string _sDtSecCode = string.Empty;
    	public string sDtSecCode
    	{
    		get
    		{
    			return _sDtSecCode;
    		}
    		set
    		{
    			_sDtSecCode = value;
    		}
    	}
    	public FinanceReq()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // The cast selects the ProtocolStruct overload, so UserInfo is written as a nested
            // struct.
            _this.Write((ProtocolStruct)_stUserInfo, 0);
            _this.Write(_sDtSecCode, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            // UserInfo is read through the generic struct overload, which is not given the old
            // value.
            _stUserInfo = _this.Read<UserInfo>(0, false);

            _sDtSecCode = _this.Read(_sDtSecCode, 1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display<UserInfo>(_stUserInfo, "stUserInfo");
            _this.Display(_sDtSecCode, "sDtSecCode");
        }
    }
}
