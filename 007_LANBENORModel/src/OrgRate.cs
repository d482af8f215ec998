/*
 * Describes one institution's rating of a security on a given date: the institution's name, a
 * numeric rating, a change text, a target price and the date. These five fields are exchanged
 * under tags 0 to 4 and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OrgRate : ProtocolStruct
    {
        //  指定某一天的机构和综合评级
        private string _sOrgName = string.Empty;
        //  -1：调出推荐 观望  0：中性 持有   1 ：推荐 买入   2：强烈推荐 增持
        private int _iRate = 0;
        //  提升, 维持, 下降, 首次
        private string _sChange = string.Empty;
        //  机构目标价
        private string _sTargetPrice = string.Empty;

        //  具体日期
        private int _iDate = 0;

        /// <summary>
        /// A new instance starts with iRate and iDate at 0 and with the three strings empty.
        /// </summary>
        public OrgRate() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        public string sOrgName
        {
            get { return _sOrgName; }
            set { _sOrgName = value; }
        } 

        /// <summary>
        /// Holds the integer code listed beside the backing field, in the range -1 to 2; the setter
        /// does not reject values outside that range.
        /// </summary>
        public int iRate
        {
            get { return _iRate; }
            set { _iRate = value; }
        } 

        public string sChange
        {
            get { return _sChange; }
            set { _sChange = value; }
        } 

        /// <summary>
        /// The target price is kept as a string, so any numeric parsing happens outside this class.
        /// </summary>
        public string sTargetPrice
        {
            get { return _sTargetPrice; }
            set { _sTargetPrice = value; }
        } 

        /// <summary>
        /// A plain int; this class gives it no date format and does not check it.
        /// </summary>
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 4 must stay paired with the same fields in ReadFrom, which reads them back
            // under these numbers.
            _os.Write(_sOrgName, 0);
            _os.Write(_iRate, 1);
            _os.Write(_sChange, 2);
            _os.Write(_sTargetPrice, 3);
            _os.Write(_iDate, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sOrgName = _is.Read(_sOrgName, 0, false);
            _iRate = _is.Read(_iRate, 1, false);
            _sChange = _is.Read(_sChange, 2, false);
            _sTargetPrice = _is.Read(_sTargetPrice, 3, false);
            _iDate = _is.Read(_iDate, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_sOrgName, "sOrgName");
            _disp.Display(_iRate, "iRate");
            _disp.Display(_sChange, "sChange");
            _disp.Display(_sTargetPrice, "sTargetPrice");
            _disp.Display(_iDate, "iDate");
        }

        #endregion
    };
}
