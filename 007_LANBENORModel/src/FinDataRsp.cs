using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A reply that carries only a list of FinDataRst results under tag 0.
    /// </summary>
    public sealed class FinDataRsp : ProtocolStruct
    {
    	private List<FinDataRst> _vtFinDateRst;
    	public List<FinDataRst> vtFinDateRst
    	{
    		get
    		{
    			return _vtFinDateRst;
    		}
    		set
    		{
    			_vtFinDateRst = value;
    		}
    	}
    	public FinDataRsp()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // Each element is written through its own WriteTo, nested inside this list field.
            _this.Write<FinDataRst>(_vtFinDateRst, 0);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;


            // Replaces the list with the one decoded from tag 0.
            _vtFinDateRst = _this.Read<FinDataRst>(_vtFinDateRst, 0, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display<FinDataRst>(_vtFinDateRst, "vtFinDateRst");
        }
    }
}
