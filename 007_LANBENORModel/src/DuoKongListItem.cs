/*
 * Describes one security picked by the strategy. It holds the code, name and pinyin abbreviation,
 * the pick date and timestamp, reason texts and a reason number, prices at and after selection,
 * two net volume and amount figures, and a share count. The 15 fields are written and read under
 * tags 0 to 14 in declaration order and are displayed in that order. The class holds values only,
 * and no derived figure, such as gain since selection, is computed in it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DuoKongListItem : ProtocolStruct
    {
        String _sSecCode = string.Empty;
        String _sSecName = string.Empty;
        Int32 _iDate;
        Single _fNow;
        Single _fPrevClose;
        /// <summary>
        /// The reason texts start null. iReasonNo is a separate integer, and nothing here links it
        /// to any entry of vReason.
        /// </summary>
        List<String> _vReason;
        Int32 _iReasonNo;
        /// <summary>
        /// fChosenPrice, f3DaysMaxPrice and f10DaysMaxPrice are three independent values. For a
        /// pick at 10.0 with a 3-day high of 11.0, the 10% rise is neither stored nor computed
        /// here.
        /// </summary>
        Single _fChosenPrice;
        Single _f3DaysMaxPrice;
        Single _f10DaysMaxPrice;
        /// <summary>
        /// lTime is a 64-bit value kept beside the 32-bit iDate. This class does not fix its unit
        /// or check that it agrees with iDate.
        /// </summary>
        Int64 _lTime;
        /// <summary>
        /// The two Double fields keep double precision, unlike the Single prices. They are written
        /// with the Double overload of Write under tags 11 and 12.
        /// </summary>
        Double _dLargeNetVol;
        Double _dLargeNetAmt;
        /// <summary>
        /// Held as 64-bit, so share counts above Int32.MaxValue (2,147,483,647) fit without
        /// overflow.
        /// </summary>
        Int64 _lActualShares;
        /// <summary>
        /// Added as the last tag, 14. Like the other strings, it starts empty.
        /// </summary>
        String _sSecPinYin = string.Empty;

        public DuoKongListItem()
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
        ///选股日期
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
        ///当前价格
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
        ///昨收价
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

        /// <summary>
        ///入选理由
        /// </summary>
        public List<String> vReason
        {
            get
            {
                return _vReason;
            }
            set
            {
                _vReason = value;
            }
        }

        /// <summary>
        ///入选理由编号
        /// </summary>
        public Int32 iReasonNo
        {
            get
            {
                return _iReasonNo;
            }
            set
            {
                _iReasonNo = value;
            }
        }

        /// <summary>
        ///入选价
        /// </summary>
        public Single fChosenPrice
        {
            get
            {
                return _fChosenPrice;
            }
            set
            {
                _fChosenPrice = value;
            }
        }

        /// <summary>
        ///入选后3个交易日内最高价
        /// </summary>
        public Single f3DaysMaxPrice
        {
            get
            {
                return _f3DaysMaxPrice;
            }
            set
            {
                _f3DaysMaxPrice = value;
            }
        }

        /// <summary>
        ///入选后10个交易日内最高价
        /// </summary>
        public Single f10DaysMaxPrice
        {
            get
            {
                return _f10DaysMaxPrice;
            }
            set
            {
                _f10DaysMaxPrice = value;
            }
        }

        /// <summary>
        ///选股时间: 时间截
        /// </summary>
        public Int64 lTime
        {
            get
            {
                return _lTime;
            }
            set
            {
                _lTime = value;
            }
        }

        /// <summary>
        ///股票量
        /// </summary>
        public Double dLargeNetVol
        {
            get
            {
                return _dLargeNetVol;
            }
            set
            {
                _dLargeNetVol = value;
            }
        }

        /// <summary>
        ///股票额
        /// </summary>
        public Double dLargeNetAmt
        {
            get
            {
                return _dLargeNetAmt;
            }
            set
            {
                _dLargeNetAmt = value;
            }
        }

        /// <summary>
        ///公司实际股份
        /// </summary>
        public Int64 lActualShares
        {
            get
            {
                return _lActualShares;
            }
            set
            {
                _lActualShares = value;
            }
        }

        /// <summary>
        ///股票Pinyin简拼
        /// </summary>
        public String sSecPinYin
        {
            get
            {
                return _sSecPinYin;
            }
            set
            {
                _sSecPinYin = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The write order matches declaration order exactly. A new field would take tag 15 in
            // both this method and ReadFrom, so that the existing numbers do not shift.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(sSecCode, 0);
            os.Write(sSecName, 1);
            os.Write(iDate, 2);
            os.Write(fNow, 3);
            os.Write(fPrevClose, 4);
            os.Write(vReason, 5);
            os.Write(iReasonNo, 6);
            os.Write(fChosenPrice, 7);
            os.Write(f3DaysMaxPrice, 8);
            os.Write(f10DaysMaxPrice, 9);
            os.Write(lTime, 10);
            os.Write(dLargeNetVol, 11);
            os.Write(dLargeNetAmt, 12);
            os.Write(lActualShares, 13);
            os.Write(sSecPinYin, 14);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read takes the field's current value and its tag, and every call passes false.
            // The results replace the fields in tag order, 0 to 14.
            sSecCode = _is.Read(sSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            iDate = _is.Read(iDate, 2, false);
            fNow = _is.Read(fNow, 3, false);
            fPrevClose = _is.Read(fPrevClose, 4, false);
            vReason = _is.Read(vReason, 5, false);
            iReasonNo = _is.Read(iReasonNo, 6, false);
            fChosenPrice = _is.Read(fChosenPrice, 7, false);
            f3DaysMaxPrice = _is.Read(f3DaysMaxPrice, 8, false);
            f10DaysMaxPrice = _is.Read(f10DaysMaxPrice, 9, false);
            lTime = _is.Read(lTime, 10, false);
            dLargeNetVol = _is.Read(dLargeNetVol, 11, false);
            dLargeNetAmt = _is.Read(dLargeNetAmt, 12, false);
            lActualShares = _is.Read(lActualShares, 13, false);
            sSecPinYin = _is.Read(sSecPinYin, 14, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            // Display prints the 15 fields in the same tag order, including the null-starting
            // vReason list.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecCode, "sSecCode");
            _ds.Display(sSecName, "sSecName");
            _ds.Display(iDate, "iDate");
            _ds.Display(fNow, "fNow");
            _ds.Display(fPrevClose, "fPrevClose");
            _ds.Display(vReason, "vReason");
            _ds.Display(iReasonNo, "iReasonNo");
            _ds.Display(fChosenPrice, "fChosenPrice");
            _ds.Display(f3DaysMaxPrice, "f3DaysMaxPrice");
            _ds.Display(f10DaysMaxPrice, "f10DaysMaxPrice");
            _ds.Display(lTime, "lTime");
            _ds.Display(dLargeNetVol, "dLargeNetVol");
            _ds.Display(dLargeNetAmt, "dLargeNetAmt");
            _ds.Display(lActualShares, "lActualShares");
            _ds.Display(sSecPinYin, "sSecPinYin");
        }
    }
}
