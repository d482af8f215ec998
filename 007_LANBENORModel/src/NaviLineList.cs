/*
 * Holds one line entry made only of strings: etime, from, name, price, stime, uid and to. WriteTo
 * emits them under tags 0 to 6 in declaration order, ReadFrom restores each from the same tag, and
 * Display prints them by name. Every field, price included, is text, so this class does no numeric
 * parsing or checking.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NaviLineList : ProtocolStruct
    {
        public NaviLineList()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        string _etime = string.Empty;
        string _from = string.Empty;
        string _name = string.Empty;
        string _price = string.Empty;
        string _stime = string.Empty;
        string _uid = string.Empty;
        /// <summary>
        /// to is the last field at tag 6, while from sits at tag 1, so the two endpoints are not
        /// adjacent on the wire.
        /// </summary>
        string _to = string.Empty;
		
        public string etime
        {
            get { return _etime; }
            set { _etime = value; }
        }
        public string from
        {
            get { return _from; }
            set { _from = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string price
        {
            get { return _price; }
            set { _price = value; }
        }
        public string stime
        {
            get { return _stime; }
            set { _stime = value; }
        }
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        public string to
        {
            get { return _to; }
            set { _to = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// etime is written first at tag 0, while stime, declared later, uses tag 4; the tag
			// order follows declaration order.
			_os.Write(etime, 0);
			_os.Write(from, 1);
			_os.Write(name, 2);
			_os.Write(price, 3);
			_os.Write(stime, 4);
			_os.Write(uid, 5);
			_os.Write(to, 6);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			etime = _is.Read(etime, 0, false);
			from = _is.Read(from, 1, false);
			name = _is.Read(name, 2, false);
			price = _is.Read(price, 3, false);
			stime = _is.Read(stime, 4, false);
			uid = _is.Read(uid, 5, false);
			to = _is.Read(to, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(etime, "etime");
			_ds.Display(from, "from");
			_ds.Display(name, "name");
			_ds.Display(price, "price");
			_ds.Display(stime, "stime");
			_ds.Display(uid, "uid");
			_ds.Display(to, "to");
		}
    }
}
