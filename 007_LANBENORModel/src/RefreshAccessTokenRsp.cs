/*
 * Carries a single access-token string in a protocol struct, encoded and decoded under tag 0 and
 * printed by Display through a ProtocolDisplayer at the caller's indent level.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RefreshAccessTokenRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Empty rather than null by default, so Display and WriteTo see a string even before a
		/// response is decoded.
		/// </summary>
		private string accessToken = string.Empty;
		public RefreshAccessTokenRsp()
		{
		}
		public string sAccessToken
		{
			get
			{
				return this.accessToken;
			}
			set
			{
				this.accessToken = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write(this.sAccessToken, 0);
		}
		/// <summary>
		/// The current token is passed as the first argument and the returned value replaces it.
		/// </summary>
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sAccessToken = _is.Read(this.sAccessToken, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(this.sAccessToken, l.ej(1628054367));
		}
	}
}
