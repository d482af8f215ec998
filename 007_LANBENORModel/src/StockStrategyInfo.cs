/*
 * Holds one strategy's figures for a stock in twenty-one private fields behind plain get/set
 * properties, and moves them through the protocol layer. WriteTo encodes every field under tags 0
 * to 20 in declaration order. ReadFrom decodes them back by the same tags, and Display prints each
 * one under its public property name. Copy builds a detached instance that carries every scalar
 * over and rebuilds both lists. The tag number, not the position of a call, ties a field to its
 * slot in the encoded data, so WriteTo and ReadFrom must keep identical tag-to-field pairs.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Sealed subclass of ProtocolStruct that overrides its WriteTo, ReadFrom and Display. It has
    /// only a parameterless constructor, so a new instance holds empty strings, zero numbers and
    /// null lists until it is assigned, read or copied.
    /// </summary>
    public sealed class StockStrategyInfo : ProtocolStruct
    {
        #region 变量
        /// <summary>
        /// The string fields start as string.Empty rather than null. The two list fields have no
        /// initializer and stay null until something sets them.
        /// </summary>
        private string sStockCode_ = string.Empty;
        private string sStrategyId_ = string.Empty;
        /// <summary>
        /// Backing field of the vStrategyTrend property, despite its s prefix. It is encoded under
        /// tag 2, right after the two identifying strings.
        /// </summary>
        private List<StrategyKV> sStrategyTrend; // 策略走势
        /// <summary>
        /// These float literals are widened to double, so every double field starts at exactly 0.
        /// </summary>
        private double dTotalYieldRate_ = 0f;	// 	累计收益率
        private double dSuccessRate_ = 0f;	// 	成功率
        private string sRecientOpDate_ = string.Empty;	// 	最近操作时间
        private double dYearYieldRate_ = 0f;	// 	年度收益率
        private double dRetracement_ = 0f;	// 	回撤
        private string sRecommandOp_ = string.Empty;	// 	操作建议
        private int iTradeTimes_ = 0;	// 	交易次数
        private double dProfitLossRatio_ = 0f;	// 	盈亏比
        private string sTriggerPoint_ = string.Empty;	// 	触发点
        private double dExecPrice_ = 0f;	// 	执行价格(执行点)
        private string sUptDate_ = string.Empty;		// 更新日期
        private int iScore_ = 0;		// 策略评分
        private int iRank_ = 0;		// 策略排名
        private double dStore_ = 0.0f;   //收藏值 
        private string sBestHoldDays_ = string.Empty;//最佳持有时间
        private double dUniversalRate_ = 0f;//胜率
        private double dSharpeRatio_ = 0.0f;//夏普比
        /// <summary>
        /// Backing field of vStrategyYield. It is the last field written, under tag 20, and like
        /// sStrategyTrend it stays null until assigned.
        /// </summary>
        private List<StrategyIncomeItem> sStrategyYield;
        #endregion

        /// <summary>
        /// Leaves both list fields null. Copy depends on that, because it checks for null and
        /// creates the lists itself.
        /// </summary>
        public StockStrategyInfo() { }

        #region 属性
        public string sStockCode
        {
            get
            {
                return sStockCode_;
            }
            set
            {
                sStockCode_ = value;
            }
        }

        public string sStrategyId
        {
            get
            {
                return sStrategyId_;
            }
            set
            {
                sStrategyId_ = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy. A caller that adds to or removes
        /// from it changes this object, and the change appears in later WriteTo and Display output.
        /// </summary>
        public List<StrategyKV> vStrategyTrend
        {
            get
            {
                return sStrategyTrend;
            }
            set
            {
                sStrategyTrend = value;
            }
        }

        public double dTotalYieldRate
        {
            get
            {
                return dTotalYieldRate_;
            }

            set
            {
                dTotalYieldRate_ = value;
            }
        }

        public double dSuccessRate
        {
            get
            {
                return dSuccessRate_;
            }

            set
            {
                dSuccessRate_ = value;
            }
        }

        public string sRecientOpDate
        {
            get
            {
                return sRecientOpDate_;
            }

            set
            {
                sRecientOpDate_ = value;
            }
        }

        public double dYearYieldRate
        {
            get
            {
                return dYearYieldRate_;
            }

            set
            {
                dYearYieldRate_ = value;
            }
        }

        public double dRetracement
        {
            get
            {
                return dRetracement_;
            }

            set
            {
                dRetracement_ = value;
            }
        }

        public string sRecommandOp
        {
            get
            {
                return sRecommandOp_;
            }

            set
            {
                sRecommandOp_ = value;
            }
        }

        public int iTradeTimes
        {
            get
            {
                return iTradeTimes_;
            }

            set
            {
                iTradeTimes_ = value;
            }
        }

        public double dProfitLossRatio
        {
            get
            {
                return dProfitLossRatio_;
            }

            set
            {
                dProfitLossRatio_ = value;
            }
        }

        public string sTriggerPoint
        {
            get
            {
                return sTriggerPoint_;
            }

            set
            {
                sTriggerPoint_ = value;
            }
        }

        public double dExecPrice
        {
            get
            {
                return dExecPrice_;
            }

            set
            {
                dExecPrice_ = value;
            }
        }

        public string sUptDate
        {
            get
            {
                return sUptDate_;
            }

            set
            {
                sUptDate_ = value;
            }
        }

        public int iScore
        {
            get
            {
                return iScore_;
            }

            set
            {
                iScore_ = value;
            }
        }

        public int iRank
        {
            get
            {
                return iRank_;
            }

            set
            {
                iRank_ = value;
            }
        }

        public double dStore
        {
            get
            {
                return dStore_;
            }

            set
            {
                dStore_ = value;
            }
        }

        public string sBestHoldDays
        {
            get
            {
                return sBestHoldDays_;
            }

            set
            {
                sBestHoldDays_ = value;
            }
        }

        public double dUniversalRate
        {
            get
            {
                return dUniversalRate_;
            }

            set
            {
                dUniversalRate_ = value;
            }
        }

        public double dSharpeRatio
        {
            get
            {
                return dSharpeRatio_;
            }

            set
            {
                dSharpeRatio_ = value;
            }
        }

        public List<StrategyIncomeItem> vStrategyYield
        {
            get
            {
                return sStrategyYield;
            }

            set
            {
                sStrategyYield = value;
            }
        }
        #endregion

        #region IPowerProtocol派生方法
        /// <summary>
        /// Encodes through a new ProtocolEncodeStream built over es. Each Write pairs a field with
        /// a fixed tag, so a new field would take tag 21 here and in ReadFrom together.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oos = new ProtocolEncodeStream(es);
            oos.Write(sStockCode_, 0);
            oos.Write(sStrategyId_, 1);
            oos.Write(sStrategyTrend, 2);
            oos.Write(dTotalYieldRate_, 3);
            oos.Write(dSuccessRate_, 4);
            oos.Write(sRecientOpDate_, 5);
            oos.Write(dYearYieldRate_, 6);
            oos.Write(dRetracement_, 7);
            oos.Write(sRecommandOp_, 8);
            oos.Write(iTradeTimes_, 9);
            oos.Write(dProfitLossRatio_, 10);
            oos.Write(sTriggerPoint_, 11);
            oos.Write(dExecPrice_, 12);
            oos.Write(sUptDate_, 13);
            oos.Write(iScore_, 14);
            oos.Write(iRank_, 15);
            oos.Write(dStore_, 16);
            oos.Write(sBestHoldDays_, 17);
            oos.Write(dUniversalRate_, 18);
            oos.Write(dSharpeRatio_, 19);
            oos.Write(sStrategyYield, 20);
        }

        /// <summary>
        /// Each Read receives the field's current value and its tag, and the result replaces the
        /// field. The tags mirror WriteTo one for one; for example, the value written from
        /// dRetracement_ under tag 7 is read back into dRetracement_. Every call passes false as
        /// the third argument.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sStockCode_ = _is.Read(sStockCode_, 0, false);
            sStrategyId_ = _is.Read(sStrategyId_, 1, false);
            sStrategyTrend = _is.Read(sStrategyTrend, 2, false);
            dTotalYieldRate_ = _is.Read(dTotalYieldRate_, 3, false);
            dSuccessRate_ = _is.Read(dSuccessRate_, 4, false);
            sRecientOpDate_ = _is.Read(sRecientOpDate_, 5, false);
            dYearYieldRate_ = _is.Read(dYearYieldRate_, 6, false);
            dRetracement_ = _is.Read(dRetracement_, 7, false);
            sRecommandOp_ = _is.Read(sRecommandOp_, 8, false);
            iTradeTimes_ = _is.Read(iTradeTimes_, 9, false);
            dProfitLossRatio_ = _is.Read(dProfitLossRatio_, 10, false);
            sTriggerPoint_ = _is.Read(sTriggerPoint_, 11, false);
            dExecPrice_ = _is.Read(dExecPrice_, 12, false);
            sUptDate_ = _is.Read(sUptDate_, 13, false);
            iScore_ = _is.Read(iScore_, 14, false);
            iRank_ = _is.Read(iRank_, 15, false);
            dStore_ = _is.Read(dStore_, 16, false);
            sBestHoldDays_ = _is.Read(sBestHoldDays_, 17, false);
            dUniversalRate_ = _is.Read(dUniversalRate_, 18, false);
            dSharpeRatio_ = _is.Read(dSharpeRatio_, 19, false);
            sStrategyYield = _is.Read(sStrategyYield, 20, false);

        }

        /// <summary>
        /// Passes _os and _level to a new ProtocolDisplayer and appends the fields in tag order.
        /// Each field is labelled with its property name, so the lists appear as vStrategyTrend and
        /// vStrategyYield rather than by their field names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sStockCode_, "sStockCode");
            pd.Display(sStrategyId_, "sStrategyId");
            pd.Display(sStrategyTrend, "vStrategyTrend");
            pd.Display(dTotalYieldRate_, "dTotalYieldRate");
            pd.Display(dSuccessRate_, "dSuccessRate");
            pd.Display(sRecientOpDate_, "sRecientOpDate");
            pd.Display(dYearYieldRate_, "dYearYieldRate");
            pd.Display(dRetracement_, "dRetracement");
            pd.Display(sRecommandOp_, "sRecommandOp");
            pd.Display(iTradeTimes_, "iTradeTimes");
            pd.Display(dProfitLossRatio_, "dProfitLossRatio");
            pd.Display(sTriggerPoint_, "sTriggerPoint");
            pd.Display(dExecPrice_, "dExecPrice");
            pd.Display(sUptDate_, "sUptDate");
            pd.Display(iScore_, "iScore");
            pd.Display(iRank_, "iRank");
            pd.Display(dStore_, "dStore");
            pd.Display(sBestHoldDays_, "sBestHoldDays");
            pd.Display(dUniversalRate_, "dUniversalRate");
            pd.Display(dSharpeRatio_, "dSharpeRatio");
            pd.Display(sStrategyYield, "vStrategyYield");
        }

        /// <summary>
        /// Builds the result in two steps. The object initializer assigns all nineteen scalar
        /// properties from this instance. The two list properties are then filled separately, so
        /// the copy never shares a List object with the source.
        /// </summary>
        public StockStrategyInfo Copy()
        {
            StockStrategyInfo info = new StockStrategyInfo()
            {
                sStockCode = this.sStockCode,
                sStrategyId = this.sStrategyId,
                dTotalYieldRate = this.dTotalYieldRate,
                dSuccessRate = this.dSuccessRate,
                sRecientOpDate = this.sRecientOpDate,
                dYearYieldRate = this.dYearYieldRate,
                sRecommandOp = this.sRecommandOp,
                iTradeTimes = this.iTradeTimes,
                dProfitLossRatio = this.dProfitLossRatio,
                sTriggerPoint = this.sTriggerPoint,
                dExecPrice = this.dExecPrice,
                sUptDate = this.sUptDate,
                dRetracement = this.dRetracement,
                iScore = this.iScore,
                iRank=this.iRank,
                dStore = this.dStore,
                sBestHoldDays=this.sBestHoldDays,
                dUniversalRate = this.dUniversalRate,
                dSharpeRatio = this.dSharpeRatio,
            };

            // A freshly constructed instance has null lists, so this branch always creates an
            // empty list. As a result, the copy ends with a non-null vStrategyTrend even when the
            // source's list is null.
            if (info.vStrategyTrend == null)
                info.vStrategyTrend = new List<StrategyKV>();

            // The null-conditional call does nothing when the source list is null. Otherwise it
            // adds each element in order. For example, a source list of three items gives a new
            // list of the same three items in the same order. The elements are added as they are,
            // not cloned, and later Add or Remove calls on either list do not touch the other.
            vStrategyTrend?.ForEach(x => info.vStrategyTrend.Add(x));

            if (info.vStrategyYield == null)
                info.vStrategyYield = new List<StrategyIncomeItem>();

            // Same rule for the yield list. A null source gives an empty list, and any other
            // source gives a new list holding the same elements in the same order.
            vStrategyYield?.ForEach(x => info.vStrategyYield.Add(x));

            return info;
        }
        #endregion
    }
}
