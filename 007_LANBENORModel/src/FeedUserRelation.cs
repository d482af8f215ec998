/*
 * Pairs an int relation type with a list of FeedUserBaseInfo records for the protocol layer.
 * WriteTo encodes the int under tag 0 and the list under tag 1, ReadFrom decodes the same tags
 * into the backing fields, and Display prints both under their names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FeedUserRelation : ProtocolStruct
    {
    	private int _eFeedUserRelationType;
    	public int eFeedUserRelationType
    	{
    		get
    		{
    			return _eFeedUserRelationType;
    		}
    		set
    		{
    			_eFeedUserRelationType = value;
    		}
    	}
    	/// <summary>
    	/// Starts null on a new instance because it has no initializer, so a caller that reads
    	/// vFeedUserBaseInfo before setting or decoding it gets null rather than an empty list.
    	/// </summary>
    	private List<FeedUserBaseInfo> _vFeedUserBaseInfo;
    	public List<FeedUserBaseInfo> vFeedUserBaseInfo
    	{
    		get
    		{
    			return _vFeedUserBaseInfo;
    		}
    		set
    		{
    			_vFeedUserBaseInfo = value;
    		}
    	}
    	public FeedUserRelation()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_eFeedUserRelationType, 0);
            _this.Write<FeedUserBaseInfo>(_vFeedUserBaseInfo, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            _eFeedUserRelationType = _this.Read(_eFeedUserRelationType, 0, false);

            // The current list reference is passed in with tag 1, and the returned list replaces
            // it, so after decoding the field holds the list that Read returned.
            _vFeedUserBaseInfo = _this.Read<FeedUserBaseInfo>(_vFeedUserBaseInfo, 1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_eFeedUserRelationType, "eFeedUserRelationType");
            _this.Display<FeedUserBaseInfo>(_vFeedUserBaseInfo, "vFeedUserBaseInfo");
        }
    }
}
