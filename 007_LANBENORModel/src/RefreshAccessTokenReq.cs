/*
 * Holds one string, sAppID, as a protocol struct: WriteTo encodes it under tag 0, ReadFrom decodes
 * tag 0 back into it, and Display appends it to a text dump.
 */
namespace LANBENOR.Model
{
	public sealed class RefreshAccessTokenReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Starts as an empty string rather than null, so a request that is never given an ID still
		/// passes a string to Write.
		/// </summary>
		private string appId = string.Empty;
		public RefreshAccessTokenReq()
		{
		}
		public string sAppID
		{
			get
			{
				return this.appId;
			}
			set
			{
				this.appId = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write(this.sAppID, 0);
		}
		/// <summary>
		/// Tag 0 here must stay equal to the tag in WriteTo or the value will not round-trip.
		/// </summary>
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sAppID = _is.Read(this.sAppID, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(this.sAppID, l.ej(1628062054));
		}
	}
}
