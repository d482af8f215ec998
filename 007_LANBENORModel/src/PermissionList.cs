/*
 * Holds a list id and a config category string and moves them through the protocol streams.
 * WriteTo encodes both under tags 0 and 1, ReadFrom decodes the same tags back into the
 * properties, and Display renders them as text.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 特征版本名单集合正文
	/// </summary>
	public sealed class PermissionList : ProtocolStruct
    {
		public PermissionList()
		{
		}
        long _iListId = 0;
        public long iListId
        {
            get { return _iListId; }
            set { _iListId = value; }
        }
        string _sConfigCategory = string.Empty;
        public string sConfigCategory
        {
            get { return _sConfigCategory; }
            set { _sConfigCategory = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The long id goes through the UInt32 writer here and through ReadUInt32 on tag 0 in
            // ReadFrom, so the two calls must be changed together.
            _os.WriteUInt32(this.iListId, 0);
            _os.Write(this.sConfigCategory, 1);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iListId = _is.ReadUInt32(iListId, 0, false);
            sConfigCategory = _is.Read(sConfigCategory, 1, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iListId, "iListId");
            _ds.Display(this.sConfigCategory, "sConfigCategory");
        }
    }
}
