/*
 * Holds one trade record (code, name, trade date, direction, price, volume and position) that is
 * encoded, decoded and displayed under tags 0 to 6 like the other protocol structs. On top of
 * those fields it adds read-only display values: a DateTime and a formatted text for the date, a
 * direction label, a price with two decimals, and volume and position through
 * ConvertToChineseUnitNumber. StockCode derives a shorter code from sCode once and caches it.
 * Further read-only members expose code, name, date and direction under other names, and the
 * profit ratio is fixed at 0.
 */
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class TradingInfo : ProtocolStruct,ISignalProperty
    {
        private string _sCode = string.Empty;
        private string _sName = string.Empty;
        private int _iTradingDate;
        private int _iDirection;
        private double _dPrice;
        private int _iVolume;
        private int _iPosition;
        /// <summary>
        /// Backing cache for StockCode. It is not among the tagged fields, so it is never encoded
        /// or decoded.
        /// </summary>
        private string _stockCode;

        public TradingInfo()
        {
        }

        ///<summary>
        ///标的代码
        ///</summary> 
        public string sCode
        {
            get
            {
                return _sCode;
            }
            set
            {
                _sCode = value;
            }
        }

        ///<summary>
        ///标的名称
        ///</summary> 
        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        ///<summary>
        ///交易日期
        ///</summary> 
        public int iTradingDate
        {
            get
            {
                return _iTradingDate;
            }
            set
            {
                _iTradingDate = value;
            }
        }

        ///<summary>
        ///交易方向: 1 = 买入, 2 = 卖出
        ///</summary> 
        public int iDirection
        {
            get
            {
                return _iDirection;
            }
            set
            {
                _iDirection = value;
            }
        }

        ///<summary>
        ///成交价格
        ///</summary> 
        public double dPrice
        {
            get
            {
                return _dPrice;
            }
            set
            {
                _dPrice = value;
            }
        }

        ///<summary>
        ///成交数量
        ///</summary> 
        public int iVolume
        {
            get
            {
                return _iVolume;
            }
            set
            {
                _iVolume = value;
            }
        }

        ///<summary>
        ///账户持仓
        ///</summary> 
        public int iPosition
        {
            get
            {
                return _iPosition;
            }
            set
            {
                _iPosition = value;
            }
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(sCode, 0);
            _os.Write(sName, 1);
            _os.Write(iTradingDate, 2);
            _os.Write(iDirection, 3);
            _os.Write(dPrice, 4);
            _os.Write(iVolume, 5);
            // Only the seven tagged fields go on the wire. The derived display properties and the
            // StockCode cache are left out.
            _os.Write(iPosition, 6);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            sCode = _is.Read(sCode, 0, false);
            sName = _is.Read(sName, 1, false);
            iTradingDate = _is.Read(iTradingDate, 2, false);
            iDirection = _is.Read(iDirection, 3, false);
            dPrice = _is.Read(dPrice, 4, false);
            iVolume = _is.Read(iVolume, 5, false);
            iPosition = _is.Read(iPosition, 6, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sCode, "sCode");
            _ds.Display(sName, "sName");
            _ds.Display(iTradingDate, "iTradingDate");
            _ds.Display(iDirection, "iDirection");
            _ds.Display(dPrice, "dPrice");
            _ds.Display(iVolume, "iVolume");
            _ds.Display(iPosition, "iPosition");
            

        }

        #endregion

        public DateTime TradingDateTime
        {
            get
            {
                // A zero date means no date: DateTime.MinValue is returned without calling
                // DateTimeUtil.ConvertFromString.
                if(iTradingDate==0)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return DateTimeUtil.ConvertFromString(iTradingDate, 0L);
                }
                
            }
        }

        public string TradingDate
        {
            get
            {
                // Zero gives an empty string, matching the DateTime.MinValue case in
                // TradingDateTime.
                if (iTradingDate == 0)
                {
                    return string.Empty;
                }
                else
                {
                    // In .NET custom formats the '/' stands for the current culture's date
                    // separator, so the output has slashes only where the culture uses them.
                    return DateTimeUtil.ConvertFromString(iTradingDate, 0L).ToString("yyyy/MM/dd");
                }

            }
        }

        public string StockCode
        {
            get
            {
                // A non-blank cached or assigned value is returned first; only otherwise is the
                // code derived from sCode.
                if(!string.IsNullOrWhiteSpace(_stockCode))
                {
                    return _stockCode;
                }
                else
                {
                    // Drops the first four characters of sCode, e.g. "ABCD1234" becomes "1234". If
                    // sCode is null or four characters or shorter, nothing is derived and the
                    // current, possibly null or blank, cache is returned. Once cached, later
                    // changes to sCode do not update it.
                    if(_sCode?.Length>4)
                    {
                        _stockCode = _sCode.Substring(4, _sCode.Length - 4);
                    }
                }
                return _stockCode;
            }
            set
            {
                // An assigned value takes precedence over derivation, unless it is null or
                // whitespace.
                _stockCode = value;
            }
        }

        public string TradingDirection
        {
            get
            {
                // Any value other than 1 or 2, including the default 0, yields an empty string.
                if(iDirection==1)
                {
                    return "买入";
                }
                else if(iDirection==2)
                {
                    return "卖出";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string Price
        {
            get
            {
                // Formats with two decimals in the current culture, then appends 元. For example,
                // 12.5 gives "12.50元" where '.' is the decimal separator.
                return _dPrice.ToString("F2") + "元";
            }
        }

        public string Volumn
        {
            get
            {
                // The int is widened to double for ConvertToChineseUnitNumber, and 股 is appended
                // to the result. Position does the same with iPosition.
                return ((double)iVolume).ConvertToChineseUnitNumber() + "股";
            }
        }

        public string Position
        {
            get
            {
                return ((double)iPosition).ConvertToChineseUnitNumber() + "股";
            }
        }

        /// <summary>
        /// sSecCode, sSecName, iDate and iType are read-only aliases returning sCode, sName,
        /// iTradingDate and iDirection unchanged.
        /// </summary>
        public string sSecCode
        {
            get
            {
                return sCode;
            }
        }

        public string sSecName
        {
            get
            {
                return sName;
            }
        }

        public int iDate
        {
            get
            {
                return iTradingDate;
            }
        }

        public int iType
        {
            get
            {
                return iDirection;
            }
        }

        public float fProfitRatio
        {
            get
            {
                // Always 0, because TradingInfo carries no profit data to compute a ratio from.
                return 0;
            }
        }


    }
}
