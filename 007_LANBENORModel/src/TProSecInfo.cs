/*
 * Maps a link between a product and a security to a row of the TProSecInfo table. The class
 * implements IProSecInfo, so it can be used wherever that interface is expected. SetData copies
 * the fields in from any IProSecInfo, with the version taken from a separate argument.
 * GenerateProSecInfo copies them back out to a new ProSecInfo. ID and iVersion are local to this
 * row and are carried in neither direction, apart from the version argument.
 */
using LANBENOR.Utility;
using SqlSugar;
using System.Linq.Expressions;

namespace LANBENOR.Model
{
    /// <summary>
    /// 资讯的商品证券关系
    /// </summary>
    [SugarTable("TProSecInfo")]
    public class TProSecInfo: IProSecInfo
    {
        /// <summary>
        /// Identity key assigned by the database. It is separate from guid, which comes from the
        /// source data and may be null.
        /// </summary>
        private int _ID;
        /// <summary>
        /// 主键ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true, IsNullable = false)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        //guid
        private string _guid;
        /// <summary>
        /// 商品关系guid
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        //证券代码
        private string _sDtSecCode;
        /// <summary>
        /// 证券代码
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        //名称
        private string _sName;
        /// <summary>
        /// 证券名称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        //市场
        private E_MARKET_TYPE _MarketNo;
        /// <summary>
        /// 市场
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public E_MARKET_TYPE MarketNo
        {
            get { return _MarketNo; }
            set { _MarketNo = value; }
        }

        //代码类型
        private E_SEC_TYPE _StockType;
        /// <summary>
        /// 代码类型
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public E_SEC_TYPE StockType
        {
            get { return _StockType; }
            set { _StockType = value; }
        }

        //是否删除
        private bool _isDel;
        /// <summary>
        /// 是否删除
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public bool isDel
        {
            get { return _isDel; }
            set { _isDel = value; }
        }

        private int _iCreateTime;
        /// <summary>
        /// 创建OSS时间
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public int iCreateTime
        {
            get { return _iCreateTime; }
            set { _iCreateTime = value; }
        }

        private int _iUpdateTime;
        /// <summary>
        /// 更新OSS时间
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int iUpdateTime
        {
            get { return _iUpdateTime; }
            set { _iUpdateTime = value; }
        }

        private int _iVersion;
        /// <summary>
        /// OSS版本
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int iVersion
        {
            get { return _iVersion; }
            set { _iVersion = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public TProSecInfo()
        {

        }

        /// <summary>
        /// 将OSS接口对象IProSecInfo赋值给TProSecInfo
        /// </summary>
        /// <param name="source">OSS接口对象IProSecInfo</param>
        /// <param name="version">版本</param>
        public void SetData(IProSecInfo source, int version)
        {
            // A null source returns at once, leaving every field as it was, and the version
            // argument is ignored too.
            if (source == null)
            {
                return;
            }

            // Copies the eight shared fields one by one. ID is not touched, so a row already
            // loaded keeps its own key when refreshed from a source.
            guid = source.guid;
            sDtSecCode = source.sDtSecCode;
            sName = source.sName;
            MarketNo = source.MarketNo;
            StockType = source.StockType;
            isDel = source.isDel;
            iCreateTime = source.iCreateTime;
            iUpdateTime = source.iUpdateTime;
            // The stored version is the argument, not any version held on the source. For example,
            // SetData(src, 5) stores 5 whatever src carries.
            iVersion = version;
        }

        /// <summary>
        /// 将 TProSecInfo 转换为 ProSecInfo
        /// </summary>
        /// <returns></returns>
        public ProSecInfo GenerateProSecInfo()
        {
            // Builds a fresh ProSecInfo from the eight shared fields. ID and iVersion are left
            // out, so they are lost when a row is converted back.
            return new ProSecInfo
            {
                guid = this.guid,
                sDtSecCode = this.sDtSecCode,
                sName = this.sName,
                MarketNo = this.MarketNo,
                StockType = this.StockType,
                isDel = this.isDel,
                iCreateTime = this.iCreateTime,
                iUpdateTime = this.iUpdateTime
            };
        }
        
    }
}
