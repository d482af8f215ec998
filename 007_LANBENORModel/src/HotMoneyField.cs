/*
 * Groups the hot-money flow figures for one item: net inflow for the previous day and over 5, 10
 * and 20 days, a direction code, and a count of consecutive inflow days. The six values are
 * written under tags 0 to 5 in that order, read back under the same tags, and dumped by Display
 * under their property names. There are no lists or nested structures, so every field starts at
 * zero after construction.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class HotMoneyField : ProtocolStruct
    {
        /// <summary>
        /// 前一天净流入
        /// </summary>
        private double _dNetAmt;
        public double dNetAmt
        {
            get { return _dNetAmt; }
            set { _dNetAmt = value; }
        }
        /// <summary>
        /// 五天净流入
        /// </summary>
        private double _d5DaysNetAmt;
        public double d5DaysNetAmt
        {
            get { return _d5DaysNetAmt; }
            set { _d5DaysNetAmt = value; }
        }
        /// <summary>
        /// 十天净流入
        /// </summary>
        private double _d10DaysNetAmt;
        public double d10DaysNetAmt
        {
            get { return _d10DaysNetAmt; }
            set { _d10DaysNetAmt = value; }
        }
        /// <summary>
        /// 二十天净流入
        /// </summary>
        private double _d20DaysNetAmt;
        public double d20DaysNetAmt
        {
            get { return _d20DaysNetAmt; }
            set { _d20DaysNetAmt = value; }
        }
        /// <summary>
        /// 热钱流入方向:与其他两个请求使用的一致
        /// <DirectType enumtype="int">
        ///     <Value Name="eDayNetAmt" Value="0" Desc="净值"/>
        ///     <Value Name="eFiveDayNetAmt" Value="1" Desc="5日净流入"/>
        ///     <Value Name="eTenDayNetAmt" Value="2" Desc="10日净流入"/>
        ///     <Value Name="eTwentyDayNetAmt" Value="3" Desc="20日净流入"/>
        /// </DirectType>
        /// </summary>
        private float _fHotMoneyDir;
        /// <summary>
        /// The codes listed above are whole numbers, but the property is a float. Code 2 is
        /// therefore held as 2.0f and is written and read under tag 4 as a float value.
        /// </summary>
        public float fHotMoneyDir
        {
            get { return _fHotMoneyDir; }
            set { _fHotMoneyDir = value; }
        }
        /// <summary>
        /// 连续净流入的天数
        /// </summary>
        private int _iDaysOfBuy;
        /// <summary>
        /// Counts consecutive days of net inflow. Nothing here ties it to the sign of the amounts
        /// above, so a positive dNetAmt with iDaysOfBuy 0 is accepted as it is.
        /// </summary>
        public int iDaysOfBuy
        {
            get { return _iDaysOfBuy; }
            set { _iDaysOfBuy = value; }
        }
        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The four amounts go out as doubles under tags 0 to 3, before the float direction and
            // the int day count. ReadFrom expects exactly this pairing of tags and types.
            _os.Write(_dNetAmt, 0);
            _os.Write(_d5DaysNetAmt, 1);
            _os.Write(_d10DaysNetAmt, 2);
            _os.Write(_d20DaysNetAmt, 3);
            _os.Write(_fHotMoneyDir, 4);
            _os.Write(_iDaysOfBuy, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            dNetAmt = _is.Read(_dNetAmt, 0, false);
            d5DaysNetAmt = _is.Read(_d5DaysNetAmt, 1, false);
            d10DaysNetAmt = _is.Read(_d10DaysNetAmt, 2, false);
            d20DaysNetAmt = _is.Read(_d20DaysNetAmt, 3, false);
            fHotMoneyDir = _is.Read(_fHotMoneyDir, 4, false);
            iDaysOfBuy = _is.Read(_iDaysOfBuy, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_dNetAmt, "dNetAmt");
            _ds.Display(_d5DaysNetAmt, "d5DaysNetAmt");
            _ds.Display(_d10DaysNetAmt, "d10DaysNetAmt");
            _ds.Display(_d20DaysNetAmt, "d20DaysNetAmt");
            _ds.Display(_fHotMoneyDir, "fHotMoneyDir");
            _ds.Display(_iDaysOfBuy, "iDaysOfBuy");
        }
        #endregion
    }
}
