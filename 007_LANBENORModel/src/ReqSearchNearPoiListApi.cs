/*
 * Holds a search request made of key data, a keyword, a list of type codes, a radius, a start
 * position and a count, and moves it through the tagged protocol stream under tags 0 to 5. Its
 * fields match ReqGetPositionAndPoiApi, with two differences: there is no sort field, and
 * strKeyword takes tag 1, which moves vTypes and every later field one tag higher. WriteTo,
 * ReadFrom and Display all take the six fields in the same order, with true as the third argument
 * of each Read.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ReqSearchNearPoiListApi : ProtocolStruct
    {
        public ReqSearchNearPoiListApi()
        {
        }

        /// <summary>
        /// Null until assigned. It is encoded under tag 0, as in the other two requests that carry
        /// key data.
        /// </summary>
        private byte[] _vLBSKeyData = null;

        public byte[] vLBSKeyData
        {
            get
            {
                return this._vLBSKeyData;
            }
            set
            {
                this._vLBSKeyData = value;
            }
        }

        /// <summary>
        /// Starts as string.Empty, so an untouched request carries an empty keyword at tag 1.
        /// </summary>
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

        /// <summary>
        /// Defaults to 100. Here it is encoded under tag 3, not under tag 2 as in
        /// ReqGetPositionAndPoiApi.
        /// </summary>
        private int _iRadius = 100;

        public int iRadius
        {
            get
            {
                return this._iRadius;
            }
            set
            {
                this._iRadius = value;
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
        /// With the defaults, an untouched request encodes iBeginPos 0 at tag 4 and iReqNum 10 at
        /// tag 5.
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

        /// <summary>
        /// Tag numbers must stay aligned with ReadFrom. Moving strKeyword off tag 1 in only one of
        /// the two methods would put each later value into the wrong property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vLBSKeyData, 0);
            _os.Write(this.strKeyword, 1);
            _os.Write<int>(this.vTypes, 2);
            _os.Write(this.iRadius, 3);
            _os.Write(this.iBeginPos, 4);
            _os.Write(this.iReqNum, 5);
        }

        /// <summary>
        /// Each Read gets the current value, the tag and true, and the result is assigned back to
        /// the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vLBSKeyData = _is.Read(this.vLBSKeyData, 0, true);
            this.strKeyword = _is.Read(this.strKeyword, 1, true);
            this.vTypes = _is.Read<int>(this.vTypes, 2, true);
            this.iRadius = _is.Read(this.iRadius, 3, true);
            this.iBeginPos = _is.Read(this.iBeginPos, 4, true);
            this.iReqNum = _is.Read(this.iReqNum, 5, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vLBSKeyData, (l.ej(1628100311)));
            _ds.Display(this.strKeyword, (l.ej(1628122673)));
            _ds.Display<int>(this.vTypes, (l.ej(1628122896)));
            _ds.Display(this.iRadius, (l.ej(1628122883)));
            _ds.Display(this.iBeginPos, (l.ej(1628123125)));
            _ds.Display(this.iReqNum, (l.ej(1628123109)));
        }
    }
}
