/*
 * Request holding one string, sChannelName, under tag 0. WriteTo and ReadFrom use that tag, and
 * Display prints it.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetChannelVersionReq : ProtocolStruct
	{
		/// <summary>
		/// Starts as string.Empty, so a new request never carries null here unless the setter
		/// assigns it.
		/// </summary>
		private string _sChannelName = string.Empty;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetChannelVersionReq()
		{
		}


		public string sChannelName
		{
			get { return _sChannelName; }
			set { _sChannelName = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(sChannelName, (0));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Tag 0 here must match the tag used in WriteTo.
			sChannelName = _is.Read(sChannelName, (0), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(sChannelName,"sChannelName");
		}
	}
}
