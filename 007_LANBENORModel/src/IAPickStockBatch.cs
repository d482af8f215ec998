/*
 * Bundles a whole AI stock-picking result. It holds header strings, a list of IAPickStock rows, a
 * detail link, an update-time string, an int-to-int column type map, a multi-condition link, a
 * card flag and a total count. All eight properties are written under tags 0 to 7 in declaration
 * order, read back in that order and displayed under their names. The headers and rows are
 * separate lists, and nothing in this class ties the header count to the length of each row's
 * vValue.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{

    /// <summary>
    /// IA选股 三版本共用一个结果集 只是UI 不同
    /// </summary>
    public sealed class IAPickStockBatch : ProtocolStruct
    {
        /// <summary>
        /// 列头信息
        /// </summary>
        private List<string> _vHeader;
        /// <summary>
        /// The row list is encoded under tag 1, between the headers and the detail link; each
        /// element carries its own security info and values.
        /// </summary>
        private List<IAPickStock> _vIAPickStock;
        /// <summary>
        /// 业务中验证：
        /// 1、前端默认的列名变更。部分列需要显示红涨绿跌，部分不需要，用映射表来做
        /// 2、出现退市时，改成ST列会变红色，当eIncOrNot=2时需显示红色字体
        /// 3、自选股股票数量和评级是不变色的
        /// </summary>
        private Dictionary<int, int> _mpColumnType;
        /// <summary>
        /// IA选股详情跳转链接
        /// </summary>
        private string _sPickStockDetailUrl = string.Empty;
        /// <summary>
        /// 更新时间 Demo “14:09:51”
        /// </summary>
        private string _sUpdateTime = string.Empty;
        /// <summary>
        /// 多选条件跳转链接
        /// </summary>
        private string _sMultiCondition = string.Empty;
        /// <summary>
        /// 是否展示多选条件卡片(0不展示,1展示)
        /// </summary>
        private int _iIsShowMultiCondCard;
        /// <summary>
        /// 选股总数量
        /// </summary>
        private int _iTotalNum;

        /// <summary>
        /// 列头信息
        /// </summary>
        public List<string> vHeader
        {
            // Returns the stored header list by reference; it is null on a new instance.
            get { return _vHeader; }
            set { _vHeader = value; }
        }

        public List<IAPickStock> vIAPickStock
        {
            get { return _vIAPickStock; }
            set { _vIAPickStock = value; }
        }

        /// <summary>
        /// IA选股详情跳转链接
        /// </summary>
        public string sPickStockDetailUrl
        {
            get { return _sPickStockDetailUrl; }
            set { _sPickStockDetailUrl = value; }
        }

        /// <summary>
        /// 更新时间 Demo “14:09:51”
        /// </summary>
        public string sUpdateTime
        {
            get { return _sUpdateTime; }
            set { _sUpdateTime = value; }
        }

        /// <summary>
        /// 业务中验证：
        /// 1、前端默认的列名变更。部分列需要显示红涨绿跌，部分不需要，用映射表来做
        /// 2、出现退市时，改成ST列会变红色，当eIncOrNot=2时需显示红色字体
        /// 3、自选股股票数量和评级是不变色的
        /// </summary>
        public Dictionary<int, int> mpColumnType
        {
            // The map's keys and values are plain ints. This class attaches no meaning to either,
            // so any pair is carried as given.
            get { return _mpColumnType; }
            set { _mpColumnType = value; }
        }

        /// <summary>
        /// 多选条件跳转链接
        /// </summary>
        public string sMultiCondition
        {
            get { return _sMultiCondition; }
            set { _sMultiCondition = value; }
        }

        /// <summary>
        /// 是否展示多选条件卡片(0不展示,1展示)
        /// </summary>
        public int iIsShowMultiCondCard
        {
            get { return _iIsShowMultiCondCard; }
            set { _iIsShowMultiCondCard = value; }
        }

        /// <summary>
        /// 选股总数量
        /// </summary>
        public int iTotalNum
        {
            // The total is carried on its own and is not computed from vIAPickStock, so it can
            // differ from the number of rows actually present.
            get { return _iTotalNum; }
            set { _iTotalNum = value; }
        }

        /// <summary>
        /// Writes vHeader, vIAPickStock, sPickStockDetailUrl, sUpdateTime, mpColumnType,
        /// sMultiCondition, iIsShowMultiCondCard and iTotalNum under tags 0 through 7. ReadFrom
        /// must assign the same tags to the same properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vHeader, 0);
            _os.Write(vIAPickStock, 1);
            _os.Write(sPickStockDetailUrl, 2);
            _os.Write(sUpdateTime, 3);
            _os.Write(mpColumnType, 4);
            _os.Write(sMultiCondition, 5);
            _os.Write(iIsShowMultiCondCard, 6);
            _os.Write(iTotalNum, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // List reads name the element type explicitly: string for the headers and IAPickStock
            // for the rows.
            vHeader = _is.Read<string>(this.vHeader, 0, false);
            vIAPickStock = _is.Read<IAPickStock>(this.vIAPickStock, 1, false);
            sPickStockDetailUrl = _is.Read(sPickStockDetailUrl, 2, false);
            sUpdateTime = _is.Read(sUpdateTime, 3, false);
            // The dictionary read uses the two-type generic overload with int keys and int values,
            // matching the type of mpColumnType.
            mpColumnType = _is.Read<int, int>(this.mpColumnType, 4, false);
            sMultiCondition = _is.Read(sMultiCondition, 5, false);
            iIsShowMultiCondCard = _is.Read(this.iIsShowMultiCondCard, 6, false);
            iTotalNum = _is.Read(this.iTotalNum, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vHeader, "vHeader");
            _ds.Display(vIAPickStock, "vIAPickStock");
            _ds.Display(sPickStockDetailUrl, "sPickStockDetailUrl");
            _ds.Display(sUpdateTime, "sUpdateTime");
            _ds.Display(mpColumnType, "mpColumnType");
            _ds.Display(sMultiCondition, "sMultiCondition");
            _ds.Display(iIsShowMultiCondCard, "iIsShowMultiCondCard");
            _ds.Display(iTotalNum, "iTotalNum");

        }
    }

}
