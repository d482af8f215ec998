/*
 * Holds a request made of key data, a list of type codes, a radius, a start position, a count and
 * a sort setting, and moves it through the tagged protocol stream. WriteTo and ReadFrom take the
 * same six fields in the same order under tags 0 to 5, so a value written under a tag is read back
 * into the same property. Display prints the six fields in that order. Every Read passes true as
 * its third argument, as the other request types here do.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ReqGetPositionAndPoiApi : ProtocolStruct
    {
        public ReqGetPositionAndPoiApi()
        {
        }

        /// <summary>
        /// Null until a caller assigns it. The same key data field, under tag 0, also appears in
        /// ReqGetPositionApi and ReqSearchNearPoiListApi.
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
        /// Starts as null rather than an empty list, so a caller that wants to add items must
        /// assign a list first.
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

        /// <summary>
        /// The defaults below are what an untouched request encodes: iRadius 100 at tag 2,
        /// iBeginPos 0 at tag 3, iReqNum 10 at tag 4 and iSortMethod 2 at tag 5.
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

        private int _iSortMethod = 2;

        public int iSortMethod
        {
            get
            {
                return this._iSortMethod;
            }
            set
            {
                this._iSortMethod = value;
            }
        }

        /// <summary>
        /// Tags act as keys shared with ReadFrom. Changing a tag here without the same change there
        /// would put values into the wrong property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vLBSKeyData, 0);
            _os.Write<int>(this.vTypes, 1);
            _os.Write(this.iRadius, 2);
            _os.Write(this.iBeginPos, 3);
            _os.Write(this.iReqNum, 4);
            _os.Write(this.iSortMethod, 5);
        }

        /// <summary>
        /// Each Read receives the property's current value together with the tag, and its result is
        /// assigned back, so all six properties are reassigned in tag order.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vLBSKeyData = _is.Read(this.vLBSKeyData, 0, true);
            this.vTypes = _is.Read<int>(this.vTypes, 1, true);
            this.iRadius = _is.Read(this.iRadius, 2, true);
            this.iBeginPos = _is.Read(this.iBeginPos, 3, true);
            this.iReqNum = _is.Read(this.iReqNum, 4, true);
            this.iSortMethod = _is.Read(this.iSortMethod, 5, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vLBSKeyData, (l.ej(1628100311)));
            _ds.Display<int>(this.vTypes, (l.ej(1628122896)));
            _ds.Display(this.iRadius, (l.ej(1628122883)));
            _ds.Display(this.iBeginPos, (l.ej(1628123125)));
            _ds.Display(this.iReqNum, (l.ej(1628123109)));
            _ds.Display(this.iSortMethod, (l.ej(1628123095)));
        }
    }
}
