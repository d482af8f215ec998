using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A request made of a list of FinDataInfo items at tag 0 and the raw bytes of vGuid at tag 1.
    /// </summary>
    public sealed class FinDataReq : ProtocolStruct
    {
    	private List<FinDataInfo> _vtFinDateInfo;
    	public List<FinDataInfo> vtFinDateInfo
    	{
    		get
    		{
    			return _vtFinDateInfo;
    		}
    		set
    		{
    			_vtFinDateInfo = value;
    		}
    	}
    	private byte[] _vGuid;
    	public byte[] vGuid
    	{
    		get
    		{
    			return _vGuid;
    		}
    		set
    		{
    			_vGuid = value;
    		}
    	}
    	public FinDataReq()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write<FinDataInfo>(_vtFinDateInfo, 0);
            // vGuid is written as raw bytes. It starts null unless the caller sets it.
            _this.Write(_vGuid, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            // The name keeps the "vtFinDateInfo" spelling here and as its display label.
            _vtFinDateInfo = _this.Read<FinDataInfo>(_vtFinDateInfo, 0, false);

            _vGuid = _this.Read(_vGuid, 1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display<FinDataInfo>(_vtFinDateInfo, "vtFinDateInfo");
            _this.Display(_vGuid, "vGuid");
        }
    }
}
