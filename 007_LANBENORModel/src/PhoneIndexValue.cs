/*
 * Holds one account id for a phone number lookup and round-trips it under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// IDC 运营商号码查询结果值
	/// </summary>
	public sealed class PhoneIndexValue : ProtocolStruct
    {
		public PhoneIndexValue()
		{
		}
        long _iAccountId = 0;
        public long iAccountId
        {
            get { return _iAccountId; }
            set { _iAccountId = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The id is a long but is written with WriteUInt32 and read with ReadUInt32, so these
            // two calls must keep the same pairing and be changed together.
            _os.WriteUInt32(this.iAccountId, 0);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iAccountId, "iAccountId");
        }
    }
}
