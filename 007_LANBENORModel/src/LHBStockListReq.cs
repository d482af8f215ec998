/*
 * Request that carries a UserInfo at tag 0 and a date string at tag 1. WriteTo, ReadFrom and
 * Display handle the two fields in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LHBStockListReq : ProtocolStruct
    {
        public LHBStockListReq()
        {
        }

        /// <summary>
        /// Null by default. The caller has to set it before WriteTo, because nothing in this class
        /// creates one.
        /// </summary>
        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set
            {
                _stUserInfo = value;
            }
        }

        private string _sDate = string.Empty;

        public string sDate
        {
            get { return _sDate; }
            set
            {
                _sDate = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(stUserInfo, 0);

            _os.Write(sDate, 1);
        }

        /// <summary>
        /// The UserInfo is read through the generic Read&lt;UserInfo&gt; by tag alone, while the
        /// string passes its current value. The decoded object replaces whatever reference was held
        /// before.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);

            sDate = _is.Read(sDate, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, l.ej(1628065617));

            _ds.Display(sDate, l.ej(1628062214));
        }

    }
}
