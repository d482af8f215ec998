using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A name paired with a float count. The name is at tag 0 and the count at tag 1.
    /// </summary>
    public sealed class FiltedDetail : ProtocolStruct
    {
    	private string _sName = string.Empty;
    	public string sName
    	{
    		get
    		{
    			return _sName;
    		}
    		set
    		{
    			_sName = value;
    		}
    	}
    	private float _fLiftedCount;
    	public float fLiftedCount
    	{
    		get
    		{
    			return _fLiftedCount;
    		}
    		set
    		{
    			_fLiftedCount = value;
    		}
    	}
    	public FiltedDetail()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_sName, 0);
            // A float is written here, so the reader must read a float too. Changing the type to
            // double changes the wire form.
            _this.Write(_fLiftedCount, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            _sName = _this.Read(_sName, 0, false);

            // The current value is passed along with tag 1 when reading.
            _fLiftedCount = _this.Read(_fLiftedCount, 1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_sName, "sName");
            _this.Display(_fLiftedCount, "fLiftedCount");
        }
    }
}
