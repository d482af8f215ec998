/*
 * Response holding one sVersion string under tag 0, written by WriteTo, read by ReadFrom and
 * printed by Display.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetChannelVersionRsp : ProtocolStruct
	{
		/// <summary>
		/// Starts as string.Empty rather than null.
		/// </summary>
		private string _sVersion = string.Empty;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetChannelVersionRsp()
		{
		}


		public string sVersion
		{
			get { return _sVersion; }
			set { _sVersion = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(sVersion, (0));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current value is passed in with tag 0, and the decoded string replaces it.
			sVersion = _is.Read(sVersion, (0), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(sVersion,"sVersion");
		}
	}
}
