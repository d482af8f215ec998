/*
 * Describes one POI list entry with a name, address, category, distance and uid, all of them
 * strings. They are written and read at tags 0 through 4 and printed by Display in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// POI节点
    /// </summary>
    public  sealed class PoilistNode: ProtocolStruct
    {
        public PoilistNode()
        { 
        }
        /// <summary>
        /// The lowercase property names here are also the labels that Display prints.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _addr = string.Empty;
        /// <summary>
        /// 地址
        /// </summary>
        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }

        private string _catalog = string.Empty;
        /// <summary>
        /// 类别
        /// </summary>
        public string catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }

        /// <summary>
        /// Distance is held as a string, not a number, so nothing here parses or compares it
        /// numerically.
        /// </summary>
        private string _dist = string.Empty;
        /// <summary>
        /// 距离
        /// </summary>
        public string dist
        {
            get { return _dist; }
            set { _dist = value; }
        }

        private string _uid = string.Empty;
        /// <summary>
        /// UID作为凭证
        /// </summary>
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags 0 to 4 follow declaration order and must stay aligned with ReadFrom.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(name, 0);
            _os.Write(addr, 1);
            _os.Write(catalog, 2);
            _os.Write(dist, 3);
            _os.Write(uid, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            // Every read passes the field's current value and false, so on a fresh instance each
            // read is handed an empty string.
            name = _is.Read(name, 0, false);
            addr = _is.Read(addr, 1, false);
            catalog = _is.Read(catalog, 2, false);
            dist = _is.Read(dist, 3, false);
            uid = _is.Read(uid, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(name, "name");
            _ds.Display(addr, "addr");
            _ds.Display(catalog, "catalog");
            _ds.Display(dist, "dist");
            _ds.Display(uid, "uid");
        }
    }
}
