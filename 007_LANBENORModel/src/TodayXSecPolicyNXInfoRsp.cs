/*
 * Holds a date integer and a list of SecPolicyNXInfo entries and carries them through the protocol
 * streams. WriteTo encodes iDate at tag 0 and the list at tag 1, ReadFrom decodes the same two
 * tags, and Display passes both to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TodayXSecPolicyNXInfoRsp : ProtocolStruct
	{
		private int _iDate;
		private List<SecPolicyNXInfo> _vXSecPolicy;
		public int iDate
		{
			get
			{
				return this._iDate;
			}
			set
			{
				this._iDate = value;
			}
		}
		public List<SecPolicyNXInfo> vXSecPolicy
		{
			get
			{
				return this._vXSecPolicy;
			}
			set
			{
				this._vXSecPolicy = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iDate, 0);
			_os.Write<SecPolicyNXInfo>(this.vXSecPolicy, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The tags here must match those in WriteTo, so reordering fields in one method needs
			// the same change in the other.
			this.iDate = _is.Read(this.iDate, 0, false);
			this.vXSecPolicy = _is.Read<SecPolicyNXInfo>(this.vXSecPolicy, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iDate, l.ej(1628073872));
			_ds.Display<SecPolicyNXInfo>(this.vXSecPolicy, l.ej(1628165244));
		}
	}
}
