/*
 * Describes one queried person as name, id and description strings, sent under tags 0, 1 and 2.
 * WriteTo and ReadFrom mirror each other tag by tag, and PersonResult carries a list of these
 * objects.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	/// <summary>
	/// 查询对象
	/// </summary>
	public sealed class PersonInfo : ProtocolStruct
    {
		public PersonInfo()
		{
		}
        string _sName = string.Empty;
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        string _sId = string.Empty;
        public string sId
        {
            get { return _sId; }
            set { _sId = value; }
        }
        string _sDesc = string.Empty;
        public string sDesc
        {
            get { return _sDesc; }
            set { _sDesc = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sName, 0);
            _os.Write(this.sId, 1);
            _os.Write(this.sDesc, 2);

        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the field's current value in and stores the result, so a fresh
            // instance feeds in empty strings.
            sName = _is.Read(sName, 0, false);
            sId = _is.Read(sId, 1, false);
            sDesc = _is.Read(sDesc, 2, false);

        }
        public override void Display(StringBuilder _os, int _level)
        {
            // Output lines follow the wire tag order: name, then id, then description.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sName, "sName");
            _ds.Display(this.sId, "sId");
            _ds.Display(this.sDesc, "sDesc");
        }
    }
}
