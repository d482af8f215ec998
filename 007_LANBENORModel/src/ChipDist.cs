/*
 * Messages for requesting and returning chip-distribution data for one security code. ChipDistReq
 * sends a UserInfo struct and the code under tags 0 and 1. ChipDistRsp returns seventeen
 * properties under tags 0 to 16: float prices and ratios, strings, three lists of StockChipDist or
 * StockCostClose records, and an int time. Each class serializes through WriteTo and deserializes
 * through ReadFrom with identical tag numbers, and Display lists the same properties in the same
 * order with names taken from _Const.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// The code string starts empty rather than null, while stUserInfo stays null until set or
    /// read.
    /// </summary>
    public sealed class ChipDistReq : ProtocolStruct
    {
        /// <summary> UserInfo </summary>
        private UserInfo _stUserInfo;

        /// <summary> 股票代码 </summary>
        private string _sDtSecCode = string.Empty;

        public ChipDistReq()
        {
        }

        /// <summary>
        /// UserInfo
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tag 0 carries the nested UserInfo struct and tag 1 carries the security code string;
            // ReadFrom expects the same two tags.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sDtSecCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read through the generic Read<UserInfo>, which needs only the tag. The
            // string read passes the current value so that the string overload is chosen.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // The output goes into _os at indentation _level, one entry per property, in the same
            // order as the tags.
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(stUserInfo, _Const.ChipDistReq_stUserInfo_Name);
            _pd.Display(sDtSecCode, _Const.ChipDistReq_sDtSecCode_Name);
        }
    }

    /// <summary>
    /// The four strings start as string.Empty. The three lists start as null until set or read. The
    /// floats and the int start at 0.
    /// </summary>
    public sealed class ChipDistRsp : ProtocolStruct
    {
        /// <summary> 股票代码 </summary>
        private string _sDtSecCode = string.Empty;

        /// <summary> 平均成本 </summary>
        private float _fAvgCost;

        /// <summary> 获利比例 </summary>
        private float _fEarningPer;

        /// <summary> 现价 </summary>
        private float _fClosePrice;

        /// <summary> 更新日期 </summary>
        private string _sUpdateDate = string.Empty;

        /// <summary> 筹码分布记录 </summary>
        private List<StockChipDist> _vStockChipDist;

        /// <summary> 支撑价 </summary>
        private float _fSupportPrice;

        /// <summary> 压力价 </summary>
        private float _fPressPrice;

        /// <summary> 用于筹码分组的数据json化 </summary>
        private string _sChipGroupInfo = string.Empty;

        /// <summary> 股票成本和收盘价 </summary>
        private List<StockCostClose> _vtStockCostClose;

        /// <summary> 集中度 </summary>
        private float _fConcentration;

        /// <summary> 获利盘及主力筹码的描述字段，通过后台计算，返回给前端进行展示 </summary>
        private string _sEarnConcenDesc = string.Empty;

        /// <summary> 主力筹码分布 </summary>
        private List<StockChipDist> _vtMainChipDist;

        /// <summary> 主力平均成本 </summary>
        private float _fMainAvgCost;

        /// <summary> 主力获利比例 </summary>
        private float _fMainEarnPer;

        /// <summary> 主力筹码增减比例 </summary>
        private float _fMainIncRate;

        /// <summary> 最新更新的那一天有筹码数据的时间（近一职交易日） </summary>
        private int _iCommChipUpdTime;

        public ChipDistRsp()
        {
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        /// <summary>
        /// 平均成本
        /// </summary>
        public float fAvgCost
        {
            get { return _fAvgCost; }
            set { _fAvgCost = value; }
        }

        /// <summary>
        /// 获利比例
        /// </summary>
        public float fEarningPer
        {
            get { return _fEarningPer; }
            set { _fEarningPer = value; }
        }

        /// <summary>
        /// 现价
        /// </summary>
        public float fClosePrice
        {
            get { return _fClosePrice; }
            set { _fClosePrice = value; }
        }

        /// <summary>
        /// 更新日期
        /// </summary>
        public string sUpdateDate
        {
            get { return _sUpdateDate; }
            set { _sUpdateDate = value; }
        }

        /// <summary>
        /// 筹码分布记录
        /// </summary>
        public List<StockChipDist> vStockChipDist
        {
            get { return _vStockChipDist; }
            set { _vStockChipDist = value; }
        }

        /// <summary>
        /// 支撑价
        /// </summary>
        public float fSupportPrice
        {
            get { return _fSupportPrice; }
            set { _fSupportPrice = value; }
        }

        /// <summary>
        /// 压力价
        /// </summary>
        public float fPressPrice
        {
            get { return _fPressPrice; }
            set { _fPressPrice = value; }
        }

        /// <summary>
        /// 用于筹码分组的数据json化
        /// </summary>
        public string sChipGroupInfo
        {
            get { return _sChipGroupInfo; }
            set { _sChipGroupInfo = value; }
        }

        /// <summary>
        /// 股票成本和收盘价
        /// </summary>
        public List<StockCostClose> vtStockCostClose
        {
            get { return _vtStockCostClose; }
            set { _vtStockCostClose = value; }
        }

        /// <summary>
        /// 集中度
        /// </summary>
        public float fConcentration
        {
            get { return _fConcentration; }
            set { _fConcentration = value; }
        }

        /// <summary>
        /// 获利盘及主力筹码的描述字段，通过后台计算，返回给前端进行展示
        /// </summary>
        public string sEarnConcenDesc
        {
            get { return _sEarnConcenDesc; }
            set { _sEarnConcenDesc = value; }
        }

        /// <summary>
        /// 主力筹码分布
        /// </summary>
        public List<StockChipDist> vtMainChipDist
        {
            get { return _vtMainChipDist; }
            set { _vtMainChipDist = value; }
        }

        /// <summary>
        /// 主力平均成本
        /// </summary>
        public float fMainAvgCost
        {
            get { return _fMainAvgCost; }
            set { _fMainAvgCost = value; }
        }

        /// <summary>
        /// 主力获利比例
        /// </summary>
        public float fMainEarnPer
        {
            get { return _fMainEarnPer; }
            set { _fMainEarnPer = value; }
        }

        /// <summary>
        /// 主力筹码增减比例
        /// </summary>
        public float fMainIncRate
        {
            get { return _fMainIncRate; }
            set { _fMainIncRate = value; }
        }

        /// <summary>
        /// 最新更新的那一天有筹码数据的时间（近一职交易日）
        /// </summary>
        public int iCommChipUpdTime
        {
            get { return _iCommChipUpdTime; }
            set { _iCommChipUpdTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The properties go out in declaration order with tags 0 to 16. The position of a
            // property in the class does not matter on the wire; only its tag does. Moving
            // vtMainChipDist from tag 12 to tag 13, for example, would make ReadFrom assign the
            // encoded fMainAvgCost to the wrong property.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(fAvgCost, 1);
            _os.Write(fEarningPer, 2);
            _os.Write(fClosePrice, 3);
            _os.Write(sUpdateDate, 4);
            _os.Write(vStockChipDist, 5);
            _os.Write(fSupportPrice, 6);
            _os.Write(fPressPrice, 7);
            _os.Write(sChipGroupInfo, 8);
            // vtStockCostClose holds StockCostClose records under tag 9. This separates it from
            // the two StockChipDist lists, which use tags 5 and 12.
            _os.Write(vtStockCostClose, 9);
            _os.Write(fConcentration, 10);
            _os.Write(sEarnConcenDesc, 11);
            _os.Write(vtMainChipDist, 12);
            _os.Write(fMainAvgCost, 13);
            _os.Write(fMainEarnPer, 14);
            _os.Write(fMainIncRate, 15);
            // iCommChipUpdTime is the only int in the response and is written last, under tag 16.
            // A new property would take tag 17 in WriteTo, ReadFrom and Display together.
            _os.Write(iCommChipUpdTime, 16);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the property's current value, which selects the overload by type.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            // Each float Read result is cast with (float) before it is assigned. The same cast
            // appears on every float property in this method, so a new float property should
            // follow the same pattern.
            fAvgCost = (float)_is.Read(fAvgCost, 1, false);
            fEarningPer = (float)_is.Read(fEarningPer, 2, false);
            fClosePrice = (float)_is.Read(fClosePrice, 3, false);
            sUpdateDate = _is.Read(sUpdateDate, 4, false);
            // The list reads pass the current list, which is null on a fresh object, so that the
            // element type guides the overload. The result replaces the property rather than
            // adding to it.
            vStockChipDist = _is.Read(vStockChipDist, 5, false);
            fSupportPrice = (float)_is.Read(fSupportPrice, 6, false);
            fPressPrice = (float)_is.Read(fPressPrice, 7, false);
            sChipGroupInfo = _is.Read(sChipGroupInfo, 8, false);
            vtStockCostClose = _is.Read(vtStockCostClose, 9, false);
            fConcentration = (float)_is.Read(fConcentration, 10, false);
            sEarnConcenDesc = _is.Read(sEarnConcenDesc, 11, false);
            vtMainChipDist = _is.Read(vtMainChipDist, 12, false);
            fMainAvgCost = (float)_is.Read(fMainAvgCost, 13, false);
            fMainEarnPer = (float)_is.Read(fMainEarnPer, 14, false);
            fMainIncRate = (float)_is.Read(fMainIncRate, 15, false);
            // The int needs no cast, since its Read overload is chosen by the int current value
            // and its result is assigned directly.
            iCommChipUpdTime = _is.Read(iCommChipUpdTime, 16, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Display prints all seventeen properties in tag order, each with its own _Const name
            // entry; the three lists are passed whole to the displayer.
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(sDtSecCode, _Const.ChipDistRsp_sDtSecCode_Name);
            _pd.Display(fAvgCost, _Const.ChipDistRsp_fAvgCost_Name);
            _pd.Display(fEarningPer, _Const.ChipDistRsp_fEarningPer_Name);
            _pd.Display(fClosePrice, _Const.ChipDistRsp_fClosePrice_Name);
            _pd.Display(sUpdateDate, _Const.ChipDistRsp_sUpdateDate_Name);
            _pd.Display(vStockChipDist, _Const.ChipDistRsp_vStockChipDist_Name);
            _pd.Display(fSupportPrice, _Const.ChipDistRsp_fSupportPrice_Name);
            _pd.Display(fPressPrice, _Const.ChipDistRsp_fPressPrice_Name);
            _pd.Display(sChipGroupInfo, _Const.ChipDistRsp_sChipGroupInfo_Name);
            _pd.Display(vtStockCostClose, _Const.ChipDistRsp_vtStockCostClose_Name);
            _pd.Display(fConcentration, _Const.ChipDistRsp_fConcentration_Name);
            _pd.Display(sEarnConcenDesc, _Const.ChipDistRsp_sEarnConcenDesc_Name);
            _pd.Display(vtMainChipDist, _Const.ChipDistRsp_vtMainChipDist_Name);
            _pd.Display(fMainAvgCost, _Const.ChipDistRsp_fMainAvgCost_Name);
            _pd.Display(fMainEarnPer, _Const.ChipDistRsp_fMainEarnPer_Name);
            _pd.Display(fMainIncRate, _Const.ChipDistRsp_fMainIncRate_Name);
            _pd.Display(iCommChipUpdTime, _Const.ChipDistRsp_iCommChipUpdTime_Name);
        }
    }
}
