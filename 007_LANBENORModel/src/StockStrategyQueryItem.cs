/*
 * Carries one security's entry in a strategy query result: code, name, current price, an int
 * booked value, a close-price history, a hold recommendation string and two lists of
 * StockStrategyInfo. WriteTo and ReadFrom move the eight fields by tag, and Display prints them
 * under their property names. The nested StockStrategyInfo items are passed to the stream as whole
 * lists.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Declares no constructor, so the default parameterless one applies and the three list fields
    /// start null.
    /// </summary>
    public sealed class StockStrategyQueryItem : ProtocolStruct
    {
        #region 变量
        /// <summary>
        /// Has no access modifier, which in a C# class means private, like the fields around it.
        /// </summary>
        string sDtSecCode_ = string.Empty;  //--Promot:股票代码
        private string sSecName_ = string.Empty;       //--Promot:股票名字
        private double dCurrentPrice_ = 0f;//--Promot:当前价格
        /// <summary>
        /// Kept as an int rather than a bool, and encoded and decoded as an int under tag 3.
        /// </summary>
        private int iIsBooked_ = 0;//是否已经被用户预定
        private List<StockPriceKV> sHistoryClosePrice;
        private List<StockStrategyInfo> sStockStrategyInfo;//--Promot:所有策略
        private string sHoldRecommand_ = string.Empty;
        /// <summary>
        /// Holds a second list of the same StockStrategyInfo type as sStockStrategyInfo. The two
        /// are kept apart only by their tags, 5 and 9.
        /// </summary>
        private List<StockStrategyInfo> sBookedStrateInfo;//用户预约的策略
        #endregion

        #region 属性
        public string sDtSecCode
        {
            get
            {
                return sDtSecCode_;
            }

            set
            {
                sDtSecCode_ = value;
            }
        }

        public string sSecName
        {
            get
            {
                return sSecName_;
            }

            set
            {
                sSecName_ = value;
            }
        }

        public double dCurrentPrice
        {
            get
            {
                return dCurrentPrice_;
            }

            set
            {
                dCurrentPrice_ = value;
            }
        }

        public int iIsBooked
        {
            get
            {
                return iIsBooked_;
            }

            set
            {
                iIsBooked_ = value;
            }
        }

        public List<StockPriceKV> vHistoryClosePrice
        {
            get
            {
                return sHistoryClosePrice;
            }

            set
            {
                sHistoryClosePrice = value;
            }
        }

        public List<StockStrategyInfo> vStockStrategyInfo
        {
            get
            {
                return sStockStrategyInfo;
            }

            set
            {
                sStockStrategyInfo = value;
            }
        }

        public string sHoldRecommand
        {
            get
            {
                return sHoldRecommand_;
            }

            set
            {
                sHoldRecommand_ = value;
            }
        }

        public List<StockStrategyInfo> vBookedStrateInfo
        {
            get
            {
                return sBookedStrateInfo;
            }

            set
            {
                sBookedStrateInfo = value;
            }
        }
        #endregion

        #region IPowerProtocol派生方法
        /// <summary>
        /// Tags run from 0 to 6 and then jump to 9 for sBookedStrateInfo; tags 7 and 8 are unused
        /// by this class. Because fields are matched by tag, the 9 must be the same here, in
        /// ReadFrom and in any data already encoded.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);

            oos.Write(sDtSecCode_, 0);
            oos.Write(sSecName_, 1);
            oos.Write(dCurrentPrice_, 2);
            oos.Write(iIsBooked_, 3);
            oos.Write(sHistoryClosePrice, 4);
            oos.Write(sStockStrategyInfo, 5);
            oos.Write(sHoldRecommand_, 6);
            oos.Write(sBookedStrateInfo, 9);
        }

        /// <summary>
        /// Reads the same tag set as WriteTo, including the jump to 9. Each list field is replaced
        /// by whatever the decoder returns for its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode_ = _is.Read(sDtSecCode_, 0, false);
            sSecName_ = _is.Read(sSecName_, 1, false);
            dCurrentPrice_ = _is.Read(dCurrentPrice_, 2, false);
            iIsBooked_ = _is.Read(iIsBooked_, 3, false);
            sHistoryClosePrice = _is.Read(sHistoryClosePrice, 4, false);
            sStockStrategyInfo = _is.Read(sStockStrategyInfo, 5, false);
            sHoldRecommand_ = _is.Read(sHoldRecommand_, 6, false);
            sBookedStrateInfo = _is.Read(sBookedStrateInfo, 9, false);
        }

        /// <summary>
        /// Prints the eight fields in the same order as WriteTo, each labelled with its property
        /// name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sDtSecCode_, "sDtSecCode");
            pd.Display(sSecName_, "sSecName");
            pd.Display(dCurrentPrice_, "dCurrentPrice");
            pd.Display(iIsBooked_, "iIsBooked");
            pd.Display(sHistoryClosePrice, "vHistoryClosePrice");
            pd.Display(sStockStrategyInfo, "vStockStrategyInfo");
            pd.Display(sHoldRecommand_, "sHoldRecommand");
            pd.Display(sBookedStrateInfo, "vBookedStrateInfo");
        }
        #endregion
    }
}
