/*
 * Response with two int counters, sCommentMsg and iDLControlKey, written under tags 0 to 3 and
 * read back from the same tags. Display prints the four values with their names.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetAppCommentInfoRsp : ProtocolStruct
	{
		private int _iSwitchTimes;
		private int _iHitTimes;
		private string _sCommentMsg = string.Empty;

		/// <summary>
		/// Carried under tag 3, after sCommentMsg (tag 2), in each of the encode, decode and
		/// display steps.
		/// </summary>
		private int _iDLControlKey;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetAppCommentInfoRsp()
		{
		}


		public int iSwitchTimes
		{
			get { return _iSwitchTimes; }
			set { _iSwitchTimes = value; }
		}

		public int iHitTimes
		{
			get { return _iHitTimes; }
			set { _iHitTimes = value; }
		}

		public string sCommentMsg
		{
			get { return _sCommentMsg; }
			set { _sCommentMsg = value; }
		}

		public int iDLControlKey
		{
			get { return _iDLControlKey; }
			set { _iDLControlKey = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(iSwitchTimes, (0));
			_es.Write(iHitTimes, (1));
			_es.Write(sCommentMsg, (2));

			// Each field is matched by its tag in both methods. A field added here needs a tag not
			// already in use, 4 after this one, in both WriteTo and ReadFrom.
			_es.Write(iDLControlKey, (3));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSwitchTimes = _is.Read(iSwitchTimes, (0), false);
			iHitTimes = _is.Read(iHitTimes, (1), false);
			sCommentMsg = _is.Read(sCommentMsg, (2), false);

			iDLControlKey = _is.Read(iDLControlKey, (3), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(iSwitchTimes,"iSwitchTimes");
			_ds.Display(iHitTimes,"iHitTimes");
			_ds.Display(sCommentMsg,"sCommentMsg");
			_ds.Display(iDLControlKey,"iDLControlKey");
		}
	}
}
