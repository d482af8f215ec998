/*
 * Describes one stock on a given day: its identity, current price, reason for rising, limit-up
 * details, two ratios and three status flags. WriteTo and ReadFrom carry the eleven fields under
 * tags 0 to 10 in the same order, and Display prints them in that order.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    #region   一篮子交集之前的结构（某个板块的所有个股 多因子共振）

    /// <summary>
    /// 批量股票对象
    /// </summary>
    public sealed class StockInfoInDate : ProtocolStruct
    {
        public StockInfoInDate()
        {
        }




        string _sDtSecCode = string.Empty;
        /// <summary>
        /// 单个股票代码
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }


        string _sSecName = string.Empty;
        /// <summary>
        /// 股票名
        /// </summary>
        public string sSecName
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

        string _sReason = string.Empty;
        /// <summary>
        /// 上涨原因
        /// </summary>
        public string sReason
        {
            get
            {
                return _sReason;
            }
            set
            {
                _sReason = value;
            }
        }

        /// <summary>
        /// As a float, the price keeps about seven significant digits. A value such as 12.34 is
        /// stored as the nearest float rather than exactly, which matters when comparing it for
        /// equality.
        /// </summary>
        float _fNow;
        /// <summary>
        /// 现价
        /// </summary>
        public float fNow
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
        /// The time is held as a plain int in HHmm form, so 09:31 is stored as 931 with the leading
        /// zero gone. Hours are value / 100 and minutes are value % 100; for example, 931 / 100 = 9
        /// and 931 % 100 = 31. A value of 0 may simply be the default rather than midnight.
        /// </summary>
        int _iLimitUpTime;
        /// <summary>
        /// 触犯涨停时间点（HHmm)
        /// </summary>
        public int iLimitUpTime
        {
            get
            {
                return _iLimitUpTime;
            }
            set
            {
                _iLimitUpTime = value;
            }
        }

        /// <summary>
        /// This is a text field stored alongside the numeric fLimitUpRatio, and nothing here parses
        /// it or keeps the two consistent.
        /// </summary>
        string _sStockLimitUpInfo = string.Empty;
        /// <summary>
        /// 该股票每日的涨跌停情况
        /// </summary>
        public string sStockLimitUpInfo
        {
            get
            {
                return _sStockLimitUpInfo;
            }
            set
            {
                _sStockLimitUpInfo = value;
            }
        }


        /// <summary>
        /// The class stores one ratio value and does not itself choose between the boards named in
        /// the summary.
        /// </summary>
        float _fChangePercentRatio;
        /// <summary>
        /// 当前是stock_kc_sh的话，涨跌比例： 10%、 -20%； 如果是stock_kc_sz的话，涨跌比例：20%、 -10%
        /// </summary>
        public float fChangePercentRatio
        {
            get
            {
                return _fChangePercentRatio;
            }
            set
            {
                _fChangePercentRatio = value;
            }
        }

        float _fLimitUpRatio;
        /// <summary>
        /// 当前的股票的涨停情况
        /// </summary>
        public float fLimitUpRatio
        {
            get
            {
                return _fLimitUpRatio;
            }
            set
            {
                _fLimitUpRatio = value;
            }
        }


        /// <summary>
        /// The three flags default to false and are independent, so any combination can be set
        /// because nothing here ties them together.
        /// </summary>
        bool _bIsKCStock;
        /// <summary>
        /// True表示当日触发沪市或者深市科创板块的个股
        /// </summary>
        public bool bIsKCStock
        {
            get
            {
                return _bIsKCStock;
            }
            set
            {
                _bIsKCStock = value;
            }
        }


        bool _bIsNewStock;
        /// <summary>
        /// True表示当前个股为次新股
        /// </summary>
        public bool bIsNewStock
        {
            get
            {
                return _bIsNewStock;
            }
            set
            {
                _bIsNewStock = value;
            }
        }


        bool _bIsSTStock;
        /// <summary>
        /// True表示当前个股为st股
        /// </summary>
        public bool bIsSTStock
        {
            get
            {
                return _bIsSTStock;
            }
            set
            {
                _bIsSTStock = value;
            }
        }
        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.sDtSecCode, 0);
            os.Write(this.sSecName, 1);
            os.Write(this.sReason, 2);
            os.Write(this.fNow, 3);

            // A blank line splits the writes, but the tags run on from 3 to 4 without a gap, so
            // fields 4 to 10 keep consecutive numbers in both WriteTo and ReadFrom.
            os.Write(this.iLimitUpTime, 4);
            os.Write(this.sStockLimitUpInfo, 5);
            os.Write(this.fChangePercentRatio, 6);
            os.Write(this.fLimitUpRatio, 7);
            os.Write(this.bIsKCStock, 8);
            os.Write(this.bIsNewStock, 9);
            os.Write(this.bIsSTStock, 10);
        }

        /// <summary>
        /// Reads follow WriteTo's tag order, and each call takes the property's current value and
        /// returns the value that replaces it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.sReason = _is.Read(this.sReason, 2, false);
            this.fNow = _is.Read(this.fNow, 3, false);

            this.iLimitUpTime = _is.Read(this.iLimitUpTime, 4, false);
            this.sStockLimitUpInfo = _is.Read(this.sStockLimitUpInfo, 5, false);
            this.fChangePercentRatio = _is.Read(this.fChangePercentRatio, 6, false);
            this.fLimitUpRatio = _is.Read(this.fLimitUpRatio, 7, false);
            this.bIsKCStock = _is.Read(this.bIsKCStock, 8, false);
            this.bIsNewStock = _is.Read(this.bIsNewStock, 9, false);
            this.bIsSTStock = _is.Read(this.bIsSTStock, 10, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            // Display lists all eleven fields in WriteTo's order, passing the builder and level
            // through a ProtocolDisplayer.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sDtSecCode, l.ej(1628065587));
            _ds.Display(sSecName, l.ej(1628065405));
            _ds.Display(sReason, l.ej(1628071968));
            _ds.Display(fNow, l.ej(1628073376));

            _ds.Display(iLimitUpTime, l.ej(1628162607));
            _ds.Display(sStockLimitUpInfo, l.ej(1628066053));
            _ds.Display(fChangePercentRatio, l.ej(1628051907));
            _ds.Display(fLimitUpRatio, l.ej(1628105575));
            _ds.Display(bIsKCStock, l.ej(1628105654));
            _ds.Display(bIsNewStock, l.ej(1628105637));
            _ds.Display(bIsSTStock, l.ej(1628105619));
        }
        #endregion
    }


    #endregion
}
