/*
 * Answers a DK query with one SecCodeDetail and a list of SecPolicyDKInfoByDate records, encoded
 * as tags 0 and 1. Each list element is a SecPolicyDKInfoByDate that writes and reads its own six
 * tagged fields.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyDKInfoCodeRsp : ProtocolStruct
	{
		private SecCodeDetail secCodeDetail;

		/// <summary>
		/// Null until it is assigned or decoded. ReadFrom passes the current list in and stores the
		/// list that comes back.
		/// </summary>
		private System.Collections.Generic.List<SecPolicyDKInfoByDate> policyDKInfoList;

		public SecCodeDetail stSecCodeDetail
		{
			get
			{
				return this.secCodeDetail;
			}
			set
			{
				this.secCodeDetail = value;
			}
		}

		public System.Collections.Generic.List<SecPolicyDKInfoByDate> vPolicyDKInfo
		{
			get
			{
				return this.policyDKInfoList;
			}
			set
			{
				this.policyDKInfoList = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stSecCodeDetail, 0);
			protocolEncodeStream.Write<SecPolicyDKInfoByDate>(this.vPolicyDKInfo, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The detail is read first from tag 0 and the list second from tag 1, matching the
			// order in WriteTo.
			this.stSecCodeDetail = _is.Read<SecCodeDetail>(0, false);
			this.vPolicyDKInfo = _is.Read<SecPolicyDKInfoByDate>(this.vPolicyDKInfo, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<SecCodeDetail>(this.stSecCodeDetail, l.ej(1628126944));
			protocolDisplayer.Display<SecPolicyDKInfoByDate>(this.vPolicyDKInfo, l.ej(1628126848));
		}
	}
}
