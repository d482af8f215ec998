/*
 * Defines a per-security detail record, a request message and a response that returns a list of
 * detail records. UnusualDetailReq carries three ints under tags 0 to 2, and UnusualDetailRsp
 * holds a List<UnusualDetailInfo> under tag 0. Each UnusualDetailInfo encodes eleven fields under
 * tags 0 to 10: strings and floats, a List<UnusualPlateInfo>, and three nested structs
 * (UnusualCodeInfo, APPTagInfo and PCTagInfo). Its public IsFiltered field is outside the encoding
 * entirely.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class UnusualDetailInfo : ProtocolStruct
    {
        /// <summary>
        /// The strings start empty; the floats start at zero.
        /// </summary>
        private string _sSecCode = "";
        private string _sSecName = "";
        private float _fNow;
        private float _fPreClose;
        private float _fTurnOver;
        private float _f5MinRisingSpeed;
        /// <summary>
        /// The list and the three nested structs below it have no initializer and stay null until
        /// assigned or decoded.
        /// </summary>
        private List<UnusualPlateInfo> _vUnusualPlateInfo;
        private UnusualCodeInfo _stUnusualCodeInfo;
        private APPTagInfo _stAPPTagInfo;
        private PCTagInfo _stPCTagInfo;
        private float _fCirculationmarketvalue;
        /// <summary>
        /// Not written by WriteTo, read by ReadFrom or printed by Display, so it never travels with
        /// the record. ReadFrom leaves it as it was, which is false on a fresh instance.
        /// </summary>
        public bool IsFiltered = false;
        public UnusualDetailInfo()
        {
        }

        public string sSecCode
        {
            get
            {
                return this._sSecCode;
            }
            set
            {
                this._sSecCode = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this._sSecName;
            }
            set
            {
                this._sSecName = value;
            }
        }

        public float fNow
        {
            get
            {
                return this._fNow;
            }
            set
            {
                this._fNow = value;
            }
        }

        public float fPreClose
        {
            get
            {
                return this._fPreClose;
            }
            set
            {
                this._fPreClose = value;
            }
        }

        public float fTurnOver
        {
            get
            {
                return this._fTurnOver;
            }
            set
            {
                this._fTurnOver = value;
            }
        }

        public float f5MinRisingSpeed
        {
            get
            {
                return this._f5MinRisingSpeed;
            }
            set
            {
                this._f5MinRisingSpeed = value;
            }
        }

        public List<UnusualPlateInfo> vUnusualPlateInfo
        {
            get
            {
                return this._vUnusualPlateInfo;
            }
            set
            {
                this._vUnusualPlateInfo = value;
            }
        }

        public UnusualCodeInfo stUnusualCodeInfo
        {
            get
            {
                return this._stUnusualCodeInfo;
            }
            set
            {
                this._stUnusualCodeInfo = value;
            }
        }

        public APPTagInfo stAPPTagInfo
        {
            get
            {
                return this._stAPPTagInfo;
            }
            set
            {
                this._stAPPTagInfo = value;
            }
        }

        public PCTagInfo stPCTagInfo
        {
            get
            {
                return this._stPCTagInfo;
            }
            set
            {
                this._stPCTagInfo = value;
            }
        }

        public float fCirculationmarketvalue
        {
            get
            {
                return this._fCirculationmarketvalue;
            }
            set
            {
                this._fCirculationmarketvalue = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._sSecCode, 0);
            os.Write(this._sSecName, 1);
            os.Write(this._fNow, 2);
            os.Write(this._fPreClose, 3);
            os.Write(this._fTurnOver, 4);
            os.Write(this._f5MinRisingSpeed, 5);
            // Tag 6 carries the whole UnusualPlateInfo list, tags 7 to 9 carry one nested struct
            // each, and tag 10 ends the record with a float. A new field would therefore take tag
            // 11, both here and in ReadFrom.
            os.Write<UnusualPlateInfo>(this._vUnusualPlateInfo, 6);
            os.Write(this._stUnusualCodeInfo, 7);
            os.Write(this._stAPPTagInfo, 8);
            os.Write(this._stPCTagInfo, 9);
            os.Write(this._fCirculationmarketvalue, 10);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            this._fNow = _is.Read(this._fNow, 2, false);
            this._fPreClose = _is.Read(this._fPreClose, 3, false);
            this._fTurnOver = _is.Read(this._fTurnOver, 4, false);
            this._f5MinRisingSpeed = _is.Read(this._f5MinRisingSpeed, 5, false);
            // The list read passes the current list in. The struct reads at tags 7 to 9 pass only
            // the tag and the flag, and the fields take the returned objects outright.
            this._vUnusualPlateInfo = _is.Read<UnusualPlateInfo>(this._vUnusualPlateInfo, 6, false);
            this._stUnusualCodeInfo = _is.Read<UnusualCodeInfo>(7, false);
            this._stAPPTagInfo = _is.Read<APPTagInfo>(8, false);
            this._stPCTagInfo = _is.Read<PCTagInfo>(9, false);
            this._fCirculationmarketvalue = _is.Read(this._fCirculationmarketvalue, 10, false);
        }

        /// <summary>
        /// IsFiltered is left out here too, so printed output never shows its value.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, "sSecCode");
            _ds.Display(this._sSecName, "sSecName");
            _ds.Display(this._fNow, "fNow");
            _ds.Display(this._fPreClose, "fPreClose");
            _ds.Display(this._fTurnOver, "fTurnOver");
            _ds.Display(this._f5MinRisingSpeed, "f5MinRisingSpeed");
            _ds.Display<UnusualPlateInfo>(this._vUnusualPlateInfo, "vUnusualPlateInfo");
            _ds.Display<UnusualCodeInfo>(this._stUnusualCodeInfo, "stUnusualCodeInfo");
            _ds.Display<APPTagInfo>(this._stAPPTagInfo, "stAPPTagInfo");
            _ds.Display<PCTagInfo>(this._stPCTagInfo, "stPCTagInfo");
            _ds.Display(this._fCirculationmarketvalue, "fCirculationmarketvalue");
        }
    }

    public sealed class UnusualDetailReq : ProtocolStruct
    {
        private int _iAccountID;
        private int _iReqType;
        private int _eSpeedType;
        public UnusualDetailReq()
        {
        }

        public int iAccountID
        {
            get
            {
                return this._iAccountID;
            }
            set
            {
                this._iAccountID = value;
            }
        }

        public int iReqType
        {
            get
            {
                return this._iReqType;
            }
            set
            {
                this._iReqType = value;
            }
        }

        public int eSpeedType
        {
            get
            {
                return this._eSpeedType;
            }
            set
            {
                this._eSpeedType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // Three ints go under tags 0, 1 and 2, and ReadFrom reads them back in the same order;
            // all three start at zero.
            os.Write(this._iAccountID, 0);
            os.Write(this._iReqType, 1);
            os.Write(this._eSpeedType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iAccountID = _is.Read(this._iAccountID, 0, false);
            this._iReqType = _is.Read(this._iReqType, 1, false);
            this._eSpeedType = _is.Read(this._eSpeedType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iAccountID, "iAccountID");
            _ds.Display(this._iReqType, "iReqType");
            _ds.Display(this._eSpeedType, "eSpeedType");
        }
    }
    public sealed class UnusualDetailRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or decoded; each element is a full eleven-field UnusualDetailInfo.
        /// </summary>
        private List<UnusualDetailInfo> _vUnusualDetailInfo;
        public UnusualDetailRsp()
        {
        }

        public List<UnusualDetailInfo> vUnusualDetailInfo
        {
            get
            {
                return this._vUnusualDetailInfo;
            }
            set
            {
                this._vUnusualDetailInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<UnusualDetailInfo>(this._vUnusualDetailInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes the current list to Read<UnusualDetailInfo> and keeps the list it returns.
            this._vUnusualDetailInfo = _is.Read<UnusualDetailInfo>(this._vUnusualDetailInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<UnusualDetailInfo>(this._vUnusualDetailInfo, "vUnusualDetailInfo");
        }
    }
}
