/*
 * Wraps one PoFeedReq under tag 0 so that a pending feed request can be held as a protocol struct.
 * WriteTo, ReadFrom and Display each handle only that single nested field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 缓存发送消息队列
    /// </summary>
    public sealed class PoFeedQueueData : ProtocolStruct
	{
		public PoFeedQueueData()
		{
		}

		private PoFeedReq _poFeedReq;
		/// <summary>
        /// 缓存发送队列请求
		/// </summary>
        public PoFeedReq stPoFeedReq
		{
            get { return _poFeedReq; }
            set { _poFeedReq = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{

			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stPoFeedReq, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            // Read by tag 0 only, matching the single Write in WriteTo.
            stPoFeedReq = _is.Read<PoFeedReq>(0, false); 
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stPoFeedReq, "stPoFeedReq");
		}	
	}
}
