/*
 * Response of six fields, the strings sMsg and sSkipUrl and four ints, encoded under tags 0 to 5.
 * ReadFrom restores each field from its tag, and Display prints them in the same order.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetBoxLiveRsp : ProtocolStruct
	{
		/// <summary>
		/// Both strings start as string.Empty, and the four ints start at 0.
		/// </summary>
		private string _sMsg = string.Empty;
		private string _sSkipUrl = string.Empty;
		private int _iMsgType;
		private int _iTime;
		private int _iLiveType;
		private int _iLiveMsgStatus;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetBoxLiveRsp()
		{
		}


		public string sMsg
		{
			get { return _sMsg; }
			set { _sMsg = value; }
		}

		public string sSkipUrl
		{
			get { return _sSkipUrl; }
			set { _sSkipUrl = value; }
		}

		public int iMsgType
		{
			get { return _iMsgType; }
			set { _iMsgType = value; }
		}

		public int iTime
		{
			get { return _iTime; }
			set { _iTime = value; }
		}

		public int iLiveType
		{
			get { return _iLiveType; }
			set { _iLiveType = value; }
		}

		public int iLiveMsgStatus
		{
			get { return _iLiveMsgStatus; }
			set { _iLiveMsgStatus = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			// The strings go first under tags 0 and 1, then the ints under 2 to 5. ReadFrom must
			// use the same tag for each property.
			_es.Write(sMsg, (0));
			_es.Write(sSkipUrl, (1));
			_es.Write(iMsgType, (2));
			_es.Write(iTime, (3));
			_es.Write(iLiveType, (4));

			_es.Write(iLiveMsgStatus, (5));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sMsg = _is.Read(sMsg, (0), false);
			sSkipUrl = _is.Read(sSkipUrl, (1), false);
			iMsgType = _is.Read(iMsgType, (2), false);
			iTime = _is.Read(iTime, (3), false);
			iLiveType = _is.Read(iLiveType, (4), false);

			// iLiveMsgStatus is read from tag 5, the last tag that WriteTo emits.
			iLiveMsgStatus = _is.Read(iLiveMsgStatus, (5), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			// Display follows the tag order, with one labelled entry per field.
			_ds.Display(sMsg,"sMsg");
			_ds.Display(sSkipUrl,"sSkipUrl");
			_ds.Display(iMsgType,"iMsgType");
			_ds.Display(iTime,"iTime");
			_ds.Display(iLiveType,"iLiveType");
			_ds.Display(iLiveMsgStatus,"iLiveMsgStatus");
		}
	}
}
