/*
 * Carries a string, two ints and a byte array. WriteTo encodes them under tags 0 to 3, ReadFrom
 * decodes them from the same tags, and Display prints each under its property name. WriteTo and
 * ReadFrom must give each field the same tag, or a decoded message no longer lines up with an
 * encoded one.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    ///  逐笔成交请求
    /// </summary>
    public sealed class TransReq : ProtocolStruct
    {
        /// <summary>
        /// Starts as an empty string rather than null, so an unset code is still a string.
        /// </summary>
        private string _sDtSecCode = string.Empty;

        //Requests
        public TransReq()
        {
        }

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        private int _iStartxh;

        public int iStartxh
        {
            get { return _iStartxh; }
            set { _iStartxh = value; }
        }

        private int _iWantnum;

        public int iWantnum
        {
            get { return _iWantnum; }
            set { _iWantnum = value; }
        }

        /// <summary>
        /// Has no default, so it stays null until it is set or decoded.
        /// </summary>
        private byte[] _vGuid;

        public byte[] vGuid
        {
            get { return _vGuid; }
            set { _vGuid = value; }
        }


        #region ProtocolStruct override methods

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(sDtSecCode, 0);

            _os.Write(iStartxh, 1);

            _os.Write(iWantnum, 2);

            _os.Write(vGuid, 3);
        }

        /// <summary>
        /// Each scalar read passes the field's current value along with its tag, and the tag order
        /// matches WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);

            iStartxh = _is.Read(iStartxh, 1, false);

            iWantnum = _is.Read(iWantnum, 2, false);

            vGuid = _is.Read(vGuid, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, "sDtSecCode");

            _ds.Display(iStartxh, "iStartxh");

            _ds.Display(iWantnum, "iWantnum");

            _ds.Display(vGuid, "vGuid");
        }

        #endregion
    }
}
