/*
 * Flattens stock groups into one SqlSugar row per group and security pair, repeating the group's
 * fields on every row under g_ prefixed columns. SetData turns one GroupInfo into these rows for
 * batch saving, and GenerateGroupInfo turns a single row back into a GroupInfo and a GroupSecInfo.
 * A group with no securities still gets one row carrying only group fields, so the group is still
 * stored.
 */
using LANBENOR.Utility;
using SqlSugar;
using System;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 本地化的用户股票分组信息
    /// 
    /// 由多个股票组成
    /// </summary>
    [SugarTable("TGroupSecInfo")]
    public  class TGroupSecInfo
    {
        #region 构造
        /// <summary>
        /// 清空数据
        /// </summary>
        public TGroupSecInfo()
        {
        }
        #endregion

        #region 本地化主键 与WEB不一致

        /// <summary>
        /// Local surrogate key generated by the database on insert. SetData leaves it at zero and
        /// neither conversion copies it, so it never reaches GroupInfo or GroupSecInfo.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true, IsNullable = false)]
        public int ID { get; set; }
        #endregion

        #region 对应GroupInfo
        /// <summary>
        /// 股票组id - 远程拉下来的新建组id [ 1AAABGNX41ABEDDJTUWH24MY18L386K1 ]
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string g_guid { get; set; }
        /// <summary>
        /// Top值 - Tab的位置[ 704 ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int g_NewIndex { get; set; }

        /// <summary>
        /// 是否Tab置顶
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public bool? g_IsTop { get; set; }
        /// <summary>
        /// 股票组id - 上面的[1AAABGNX41ABEDDJTUWH24MY18L386K1] win4获取
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string g_sGroupId { get; set; }
        /// <summary>
        /// 隔断组名[ 333333 ]--这个是分割线，所以名字不能和此相同
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string g_sGroupName { get; set; }

        /// <summary>
        /// 是否删除[ False ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public bool g_isDel { get; set; }

        /// <summary>
        /// 创建时间 20170606 [ 20170606 ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int g_iCreateTime { get; set; }
        /// <summary>
        /// 修改时间 20170606 [ 20170606 ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int g_iUpdateTime { get; set; }
        /// <summary>
        /// 修改时间戳 毫秒 [ 1496735694809 ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public long g_lUptTimeExt { get; set; }
        #endregion
        #region 对应GroupSecInfo服务器删除
        /// <summary>
        /// 证券代码[600000]
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockCode { get; set; }
        /// <summary>
        /// 带标识的股票代码，唯一标识[ SH#600000 ]
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string sDtSecCode { get; set; }
        /// <summary>
        /// 市场类型：API.E_MARKET_TYPE 1,  600000 - 浦发银行
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public E_MARKET_TYPE MarketNo { get; set; }
        /// <summary>
        /// 证券类型:API.E_SEC_TYPE 1,  600000 - 浦发银行
        /// </summary>
        private E_SEC_TYPE _stockType;
        /// <summary>
        /// A mapped column like the fields above, so the security type is stored with the row and
        /// comes back through GenerateGroupInfo. Rows saved before it existed read the default.
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public E_SEC_TYPE StockType
        {
            get
            {
                return _stockType;
            }
            set
            {
                _stockType = value;
            }
        }


        #endregion

        #region 对应GroupSecInfo服务器修改
        /// <summary>
        /// 修改时间 20170624 [ 20170624 ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int iUpdateTime { get; set; }

        /// <summary>
        /// 是否已经删除[ False ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public bool isDel { get; set; }

        /// <summary>
        /// 修改时间戳 毫秒 [ 149814071205 ]
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public long lUptTimeExt { get; set; }
        #endregion

        /// <summary>
        /// Rebuilds the server-side objects from this one row: the g_ columns fill a new GroupInfo
        /// and the remaining security columns fill a new GroupSecInfo. The security is returned
        /// beside the group and is not added to the group's vGroupSecInfo here. A caller rebuilding
        /// a whole group must gather the rows sharing a group id and attach each security itself.
        /// </summary>
        public Tuple<GroupInfo, GroupSecInfo> GenerateGroupInfo()
        {
            // The group id column is passed to the GroupInfo constructor rather than assigned;
            // SetData fills g_guid from GetGuid, so a round trip goes through this constructor
            // argument.
            GroupInfo gf = new GroupInfo(this.g_guid);

            gf.iCreateTime = this.g_iCreateTime;
            gf.isDel = this.g_isDel;
            gf.IsTop = this.g_IsTop;
            gf.iUpdateTime = this.g_iUpdateTime;
            gf.lUptTimeExt = this.g_lUptTimeExt;
            gf.NewIndex = this.g_NewIndex;
            gf.sGroupId = this.g_sGroupId;
            gf.sGroupName = this.g_sGroupName;

            // vGroupSecInfo
            GroupSecInfo gsf = new GroupSecInfo();

            // Reads back the security values that SetData stored from the same GroupSecInfo
            // fields.
            gsf.isDel = this.isDel;
            gsf.iUpdateTime = this.iUpdateTime;
            gsf.lUptTimeExt = this.lUptTimeExt;
            gsf.MarketNo = this.MarketNo;
            gsf.sDtSecCode = this.sDtSecCode;
            gsf.StockCode = this.StockCode;
            // The security type comes from its stored column.
            gsf.StockType = this.StockType;

            return new Tuple<GroupInfo, GroupSecInfo>(gf, gsf);
        }

        /// <summary>
        /// 主要用于批量保存数据库中
        /// </summary>
        /// <param name="groupInfo"></param>
        public static List<TGroupSecInfo> SetData(GroupInfo groupInfo)
        {
            // A null group yields null rather than an empty list, so callers batching the result
            // must check for null.
            if (groupInfo == null) return null;
            List<TGroupSecInfo> tGroupSecInfoList = new List<TGroupSecInfo>();
            // Writes one row per security, each copying that security's own fields plus the same
            // group fields. A group with three securities gives three rows whose g_ columns are
            // identical.
            if (groupInfo.vGroupSecInfo.IsNotNullAndEmpty())
            {
                groupInfo.vGroupSecInfo.ForEach(gsec =>
                {
                    TGroupSecInfo gsInfo = new TGroupSecInfo();
                    gsInfo.StockCode = gsec.StockCode;
                    gsInfo.sDtSecCode = gsec.sDtSecCode;
                    gsInfo.MarketNo = gsec.MarketNo;
                    gsInfo.StockType = gsec.StockType;

                    gsInfo.iUpdateTime = gsec.iUpdateTime;
                    gsInfo.isDel = gsec.isDel;
                    gsInfo.lUptTimeExt = gsec.lUptTimeExt;

                    // g_guid comes from GetGuid while g_sGroupId is copied separately, so the two
                    // group ids are kept in different columns.
                    gsInfo.g_guid = groupInfo.GetGuid();
                    gsInfo.g_iCreateTime = groupInfo.iCreateTime;
                    gsInfo.g_isDel = groupInfo.isDel;
                    gsInfo.g_IsTop = groupInfo.IsTop;
                    gsInfo.g_iUpdateTime = groupInfo.iUpdateTime;
                    gsInfo.g_lUptTimeExt = groupInfo.lUptTimeExt;
                    gsInfo.g_NewIndex = groupInfo.NewIndex;
                    gsInfo.g_sGroupId = groupInfo.sGroupId;
                    gsInfo.g_sGroupName = groupInfo.sGroupName;
                    tGroupSecInfoList.Add(gsInfo);
                });
            }
            else
            {

                // The group has no securities, so a single row is written with only the group
                // columns set. StockCode and sDtSecCode stay null, and the other security columns
                // hold their type defaults.
                TGroupSecInfo gsInfo = new TGroupSecInfo();

                gsInfo.g_iCreateTime = groupInfo.iCreateTime;
                gsInfo.g_isDel = groupInfo.isDel;
                gsInfo.g_IsTop = groupInfo.IsTop;
                gsInfo.g_iUpdateTime = groupInfo.iUpdateTime;
                gsInfo.g_lUptTimeExt = groupInfo.lUptTimeExt;
                gsInfo.g_NewIndex = groupInfo.NewIndex;
                gsInfo.g_sGroupId = groupInfo.sGroupId;
                gsInfo.g_sGroupName = groupInfo.sGroupName;
                tGroupSecInfoList.Add(gsInfo);
            }
            return tGroupSecInfoList;
        }

    }
}
