/*
 * Wire struct for one plate in the speed ranking, nested inside PCPlateSpeedDetailRsp's lists. It
 * carries five tagged fields, tags 0 to 4 in declaration order, and ends in its own list of
 * CodeSpeedInfo entries that encode themselves. WriteTo, ReadFrom and Display walk the fields in
 * that same order, so a new field needs the next free tag in all three.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// One plate of the speed ranking: code, name, price, previous close and its fastest stocks.
    /// </summary>
    public sealed class PCPlateSpeedInfo : ProtocolStruct
    {
        /// <summary>
        /// The two strings start empty rather than null, so a fresh instance encodes and displays
        /// its text fields without a null check; the list field starts null.
        /// </summary>
        private string _sPlateCode = string.Empty;
        private string _sPlateName = string.Empty;
        private float _fNow;
        private float _fPreClose;
        private List<CodeSpeedInfo> _vCodeSpeedInfo;

        public string sPlateCode
        {
            get { return _sPlateCode; }
            set { _sPlateCode = value; }
        }

        public string sPlateName
        {
            get { return _sPlateName; }
            set { _sPlateName = value; }
        }

        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }

        public float fPreClose
        {
            get { return _fPreClose; }
            set { _fPreClose = value; }
        }

        public List<CodeSpeedInfo> vCodeSpeedInfo
        {
            get { return _vCodeSpeedInfo; }
            set { _vCodeSpeedInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._sPlateCode, 0);
            os.Write(this._sPlateName, 1);
            // Both prices are float, so they travel in single precision, and tags 2 and 3 must
            // keep this type in WriteTo and ReadFrom alike.
            os.Write(this._fNow, 2);
            os.Write(this._fPreClose, 3);
            os.Write<CodeSpeedInfo>(this._vCodeSpeedInfo, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sPlateCode = _is.Read(this._sPlateCode, 0, false);
            this._sPlateName = _is.Read(this._sPlateName, 1, false);
            this._fNow = _is.Read(this._fNow, 2, false);
            this._fPreClose = _is.Read(this._fPreClose, 3, false);
            this._vCodeSpeedInfo = _is.Read<CodeSpeedInfo>(this._vCodeSpeedInfo, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sPlateCode, "sPlateCode");
            _ds.Display(this._sPlateName, "sPlateName");
            _ds.Display(this._fNow, "fNow");
            _ds.Display(this._fPreClose, "fPreClose");
            _ds.Display<CodeSpeedInfo>(this._vCodeSpeedInfo, "vCodeSpeedInfo");
        }
    }
}
