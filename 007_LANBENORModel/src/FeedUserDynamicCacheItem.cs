/*
 * Carries two int counters and a long timestamp through the protocol layer. WriteTo emits them
 * under tags 0, 1 and 2, ReadFrom reads the same tags back in the same order, and Display renders
 * them as labelled text into a StringBuilder. The three methods share only the private backing
 * fields, so a decoded instance can be re-encoded or printed directly.
 */
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FeedUserDynamicCacheItem : ProtocolStruct
    {
    	private int _iInvestNum;
    	public int iInvestNum
    	{
    		get
    		{
    			return _iInvestNum;
    		}
    		set
    		{
    			_iInvestNum = value;
    		}
    	}
    	private int _iStockNum;
    	public int iStockNum
    	{
    		get
    		{
    			return _iStockNum;
    		}
    		set
    		{
    			_iStockNum = value;
    		}
    	}
    	/// <summary>
    	/// Stored as a 64-bit long and encoded under tag 2; a new instance holds 0 here until the
    	/// value is set or decoded.
    	/// </summary>
    	private long _lDynamicTimeStamp;
    	public long lDynamicTimeStamp
    	{
    		get
    		{
    			return _lDynamicTimeStamp;
    		}
    		set
    		{
    			_lDynamicTimeStamp = value;
    		}
    	}
    	public FeedUserDynamicCacheItem()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            // Each field is written through the wrapper built from the caller's stream. The tag
            // numbers here must match those in ReadFrom, or decoded values land in the wrong
            // fields.
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_iInvestNum, 0);
            _this.Write(_iStockNum, 1);
            _this.Write(_lDynamicTimeStamp, 2);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            _iInvestNum = _this.Read(_iInvestNum, 0, false);

            _iStockNum = _this.Read(_iStockNum, 1, false);

            _lDynamicTimeStamp = _this.Read(_lDynamicTimeStamp, 2, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_iInvestNum, "lInvestNum");
            _this.Display(_iStockNum, "lStockNum");
            _this.Display(_lDynamicTimeStamp, "lDynamicTimeStamp");
        }
    }
}
