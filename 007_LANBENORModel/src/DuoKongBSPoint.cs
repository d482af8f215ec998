/*
 * Models buy and sell operation points for securities, together with the request and reply that
 * carry them. DuoKongBSPointReq names a security, a count and an offset, and an ordering.
 * DuoKongBSPointRsp returns a list of DuoKongBSPoint items, each with a code and name, a date, an
 * operation type, a profit ratio and three prices. Each class writes and reads its fields under
 * matching tags starting at 0. DuoKongBSPoint also implements ISignalProperty and has two members
 * outside the wire format: IsNoPermision, which is never encoded or displayed, and iType, a
 * read-only view of iOpType.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DuoKongBSPoint : ProtocolStruct, ISignalProperty
    {
        String _sSecCode = string.Empty;
        String _sSecName = string.Empty;
        Int32 _iDate;
        Int32 _iOpType;
        /// <summary>
        /// The profit ratio is kept as received. It is not derived from fOpPrice or fNow, so the
        /// three values are never checked against each other.
        /// </summary>
        Single _fProfitRatio;
        Single _fOpPrice;
        Single _fNow;
        /// <summary>
        /// fNow and fPrevClose are both decoded as given. No change against the previous close is
        /// computed in this class.
        /// </summary>
        Single _fPrevClose;
        /// <summary>
        /// This flag exists only in memory, because WriteTo, ReadFrom and Display never touch it.
        /// Decoding leaves it as it was, which is false for a new object, and encoding drops it.
        /// </summary>
        Boolean _isNoPermision;

        public DuoKongBSPoint()
        {
        }


        public Boolean IsNoPermision
        {
            get
            {
                return _isNoPermision;
            }
            set
            {
                _isNoPermision = value;
            }
        }
        /// <summary>
        ///0-买卖点,1-超额收益
        /// </summary>
        public Int32 iType //0-买卖点,1-超额收益
        {
            // Returns iOpType directly, so a point with iOpType 1 reports iType 1. There is no
            // setter, and nothing separate is stored or encoded for this value.
            get
            {
                return iOpType;
            }
        }

        /// <summary>
        ///证券代码
        /// </summary>
        public String sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }

        /// <summary>
        ///证券简称
        /// </summary>
        public String sSecName
        {
            get
            {
                return _sSecName;
            }
            set
            {
                _sSecName = value;
            }
        }

        /// <summary>
        ///交易日期
        /// </summary>
        public Int32 iDate
        {
            get
            {
                return _iDate;
            }
            set
            {
                _iDate = value;
            }
        }

        /// <summary>
        ///操作类型
        /// </summary>
        public Int32 iOpType
        {
            get
            {
                return _iOpType;
            }
            set
            {
                _iOpType = value;
            }
        }

        /// <summary>
        ///当前收益率
        /// </summary>
        public Single fProfitRatio
        {
            get
            {
                return _fProfitRatio;
            }
            set
            {
                _fProfitRatio = value;
            }
        }

        /// <summary>
        ///操作价格
        /// </summary>
        public Single fOpPrice
        {
            get
            {
                return _fOpPrice;
            }
            set
            {
                _fOpPrice = value;
            }
        }

        /// <summary>
        ///当前价
        /// </summary>
        public Single fNow
        {
            get
            {
                return _fNow;
            }
            set
            {
                _fNow = value;
            }
        }

        /// <summary>
        ///昨收盘价
        /// </summary>
        public Single fPrevClose
        {
            get
            {
                return _fPrevClose;
            }
            set
            {
                _fPrevClose = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Only the eight stored fields are written, under tags 0 to 7. IsNoPermision and iType
            // are left out.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(sSecCode, 0);
            os.Write(sSecName, 1);
            os.Write(iDate, 2);
            os.Write(iOpType, 3);
            os.Write(fProfitRatio, 4);
            os.Write(fOpPrice, 5);
            os.Write(fNow, 6);
            os.Write(fPrevClose, 7);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecCode = _is.Read(sSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            iDate = _is.Read(iDate, 2, false);
            iOpType = _is.Read(iOpType, 3, false);
            fProfitRatio = _is.Read(fProfitRatio, 4, false);
            fOpPrice = _is.Read(fOpPrice, 5, false);
            fNow = _is.Read(fNow, 6, false);
            fPrevClose = _is.Read(fPrevClose, 7, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecCode, "sSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(iDate, "iDate");
            _ds.Display(iOpType, "iOpType");
            _ds.Display(fProfitRatio, "fProfitRatio");
            _ds.Display(fOpPrice, "fOpPrice");
            _ds.Display(fNow, "fNow");
            _ds.Display(fPrevClose, "fPrevClose");
        }
    }

    [Serializable]
    public sealed class DuoKongBSPointReq : ProtocolStruct
    {
        String _sSecCode = string.Empty;
        /// <summary>
        /// iWantNum and iOffset have no default or bound. A new request therefore carries a count
        /// of 0 and an offset of 0 until a caller sets them.
        /// </summary>
        Int32 _iWantNum;
        Int32 _iOffset;
        /// <summary>
        /// iOrderType defaults to 0, operation-point ordering, and a
        /// request sent without setting it carries 0.
        /// </summary>
        Int32 _iOrderType = 0;

        public DuoKongBSPointReq()
        {
        }

        /// <summary>
        ///证券代码
        /// </summary>
        public String sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }

        /// <summary>
        ///期望的数量
        /// </summary>
        public Int32 iWantNum
        {
            get
            {
                return _iWantNum;
            }
            set
            {
                _iWantNum = value;
            }
        }

        /// <summary>
        ///偏移值
        /// </summary>
        public Int32 iOffset
        {
            get
            {
                return _iOffset;
            }
            set
            {
                _iOffset = value;
            }
        }

        /// <summary>
        ///默认0-操作点; 2-超额收益
        /// </summary>
        public Int32 iOrderType //默认0-操作点; 2-超额收益
        {
            get
            {
                return _iOrderType;
            }
            set
            {
                _iOrderType = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(sSecCode, 0);
            os.Write(iWantNum, 1);
            os.Write(iOffset, 2);
            // The ordering goes last, under tag 3. Its value is not checked against the codes
            // listed on the property, so any integer is sent.
            os.Write(iOrderType, 3);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecCode = _is.Read(sSecCode, 0, false);
            iWantNum = _is.Read(iWantNum, 1, false);
            iOffset = _is.Read(iOffset, 2, false);
            // The current value is passed into Read, so a freshly created request hands 0 to Read
            // here.
            iOrderType = _is.Read(iOrderType, 3, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecCode, "sSecCode");
            _ds.Display(iWantNum, "iWantNum");
            _ds.Display(iOffset, "iOffset");
            _ds.Display(iOrderType, "iOrderType");
        }
    }

    [Serializable]
    public sealed class DuoKongBSPointRsp : ProtocolStruct
    {
        /// <summary>
        /// The list of points is this struct's only field, tag 0. It starts null and is replaced
        /// wholesale by ReadFrom.
        /// </summary>
        List<DuoKongBSPoint> _vDuoKongBSPoint;

        public DuoKongBSPointRsp()
        {
        }

        public List<DuoKongBSPoint> vDuoKongBSPoint
        {
            get
            {
                return _vDuoKongBSPoint;
            }
            set
            {
                _vDuoKongBSPoint = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(vDuoKongBSPoint, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vDuoKongBSPoint = _is.Read(vDuoKongBSPoint, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(vDuoKongBSPoint, "vDuoKongBSPoint");
        }
    }
}
