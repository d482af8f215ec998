/*
 * Holds the ints total and count, a nested WXJsonUserListData under data, and a next_openid
 * string, moved under tags 0 through 3. ReadFrom, WriteTo and Display visit them in that order.
 * data goes through the struct overloads, and the others go through the scalar ones.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonUserListRsp : ProtocolStruct
    {
        private int _total = 0;
        private int _count = 0;
        /// <summary>
        /// data starts as null and is filled only by ReadFrom or the setter. Nothing here checks
        /// that count matches the number of openids inside data.
        /// </summary>
        private WXJsonUserListData _data = null;
        private string _next_openid = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._total, l.ej(1628168904));
            _param1.Display(this._count, l.ej(1628168892));
            _param1.Display<WXJsonUserListData>(this._data, l.ej(1628116031));
            _param1.Display(this._next_openid, l.ej(1628168880));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._total = _is.Read(this._total, 0, false);
            this._count = _is.Read(this._count, 1, false);
            // Unlike the other fields, no current value is passed for data. The struct read takes
            // only tag 2, and its result replaces _data.
            this._data = _is.Read<WXJsonUserListData>(2, false);
            this._next_openid = _is.Read(this._next_openid, 3, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._total, 0);
            _param1.Write(this._count, 1);
            // data is written under tag 2, the same tag ReadFrom uses to rebuild it.
            _param1.Write(this._data, 2);
            _param1.Write(this._next_openid, 3);
        }

        public int total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }

        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        public WXJsonUserListData data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }

        public string next_openid
        {
            get
            {
                return this._next_openid;
            }
            set
            {
                this._next_openid = value;
            }
        }
    }
}
