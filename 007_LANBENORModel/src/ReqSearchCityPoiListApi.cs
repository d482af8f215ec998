/*
 * Holds a search request made of an integer city code, a keyword, a list of type codes, a start
 * position and a count, and moves it through the tagged protocol stream under tags 0 to 4.
 * WriteTo, ReadFrom and Display all take the five fields in the same order. ReadFrom passes true
 * as the third argument of each Read. Unlike ReqSearchNearPoiListApi it carries no key data or
 * radius, though the keyword sits at tag 1 in both.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ReqSearchCityPoiListApi : ProtocolStruct
    {
        public ReqSearchCityPoiListApi()
        {
        }

        /// <summary>
        /// Defaults to 0 and is encoded under tag 0 as-is, with no range check in this type.
        /// </summary>
        private int _iCityCode = 0;

        public int iCityCode
        {
            get
            {
                return this._iCityCode;
            }
            set
            {
                this._iCityCode = value;
            }
        }

        private string _strKeyword = string.Empty;

        public string strKeyword
        {
            get
            {
                return this._strKeyword;
            }
            set
            {
                this._strKeyword = value;
            }
        }

        /// <summary>
        /// Null until assigned. Write&lt;int&gt; and Read&lt;int&gt; move it as a list of ints
        /// under tag 2.
        /// </summary>
        private List<int> _vTypes = null;

        public List<int> vTypes
        {
            get
            {
                return this._vTypes;
            }
            set
            {
                this._vTypes = value;
            }
        }

        private int _iBeginPos = 0;

        public int iBeginPos
        {
            get
            {
                return this._iBeginPos;
            }
            set
            {
                this._iBeginPos = value;
            }
        }

        /// <summary>
        /// With the defaults, an untouched request encodes iBeginPos 0 under tag 3 and iReqNum 10
        /// under tag 4.
        /// </summary>
        private int _iReqNum = 10;

        public int iReqNum
        {
            get
            {
                return this._iReqNum;
            }
            set
            {
                this._iReqNum = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iCityCode, 0);
            _os.Write(this.strKeyword, 1);
            _os.Write<int>(this.vTypes, 2);
            _os.Write(this.iBeginPos, 3);
            _os.Write(this.iReqNum, 4);
        }

        /// <summary>
        /// Tags here must match WriteTo field for field; each result is assigned back to its
        /// property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iCityCode = _is.Read(this.iCityCode, 0, true);
            this.strKeyword = _is.Read(this.strKeyword, 1, true);
            this.vTypes = _is.Read<int>(this.vTypes, 2, true);
            this.iBeginPos = _is.Read(this.iBeginPos, 3, true);
            this.iReqNum = _is.Read(this.iReqNum, 4, true);
        }

        /// <summary>
        /// The keys given to l.ej for vTypes, iBeginPos and iReqNum are the same ones used in
        /// ReqGetPositionAndPoiApi and ReqSearchNearPoiListApi.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iCityCode, (l.ej(1628122689)));
            _ds.Display(this.strKeyword, (l.ej(1628122673)));
            _ds.Display<int>(this.vTypes, (l.ej(1628122896)));
            _ds.Display(this.iBeginPos, (l.ej(1628123125)));
            _ds.Display(this.iReqNum, (l.ej(1628123109)));
        }
    }
}
