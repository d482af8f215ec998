using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Names one security by sDtSecCode together with the financial data kind eFinType. Elements of
    /// FinDataReq use this shape.
    /// </summary>
    public sealed class FinDataInfo : ProtocolStruct
    {
    	/// <summary>
    	/// Starts empty rather than null, so writing works without any setup.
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
    	private int _eFinType;
    	public int eFinType
    	{
    		get
    		{
    			return _eFinType;
    		}
    		set
    		{
    			_eFinType = value;
    		}
    	}
    	public FinDataInfo()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_sDtSecCode, 0);
            // Tag 1 carries eFinType. FinDataRst also carries an eFinType at tag 1.
            _this.Write(_eFinType, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            _sDtSecCode = _this.Read(_sDtSecCode, 0, false);

            _eFinType = _this.Read(_eFinType, 1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_sDtSecCode, "sDtSecCode");
            _this.Display(_eFinType, "eFinType");
        }
    }
}
