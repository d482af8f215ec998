/*
 * Describes a request for DK data on one security code with a start and a size, along with the
 * caller's UserInfo. The fields are encoded, decoded and displayed as tags 0 to 3 in field order.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyDKInfoCodeReq : ProtocolStruct
	{
		private UserInfo userInfo;

		private string secCode = string.Empty;

		/// <summary>
		/// Start and size are plain ints with no range checks. For example, iStart 20 and iSize 10
		/// go out as the ints 20 and 10 under tags 2 and 3.
		/// </summary>
		private int start;

		private int size;

		public UserInfo stUserInfo
		{
			get
			{
				return this.userInfo;
			}
			set
			{
				this.userInfo = value;
			}
		}

		public string sSecCode
		{
			get
			{
				return this.secCode;
			}
			set
			{
				this.secCode = value;
			}
		}

		public int iStart
		{
			get
			{
				return this.start;
			}
			set
			{
				this.start = value;
			}
		}

		public int iSize
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stUserInfo, 0);
			protocolEncodeStream.Write(this.sSecCode, 1);
			protocolEncodeStream.Write(this.iStart, 2);
			protocolEncodeStream.Write(this.iSize, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// UserInfo is read by type alone and replaces the field. The other three reads pass
			// their current value in.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.sSecCode = _is.Read(this.sSecCode, 1, false);
			this.iStart = _is.Read(this.iStart, 2, false);
			this.iSize = _is.Read(this.iSize, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
			protocolDisplayer.Display(this.sSecCode, l.ej(1628061741));
			protocolDisplayer.Display(this.iStart, l.ej(1628062682));
			protocolDisplayer.Display(this.iSize, l.ej(1628054484));
		}
	}
}
