/*
 * Maps one indicator setting parameter to a row of the TIndexSettingParams table through SqlSugar
 * attributes. The row's string key is built from the group, line type and key name. The
 * three-argument constructor is what builds that key. The parameterless constructor leaves every
 * field at its default.
 */
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// The table name comes from this attribute rather than from the class name.
    /// </summary>
    [SugarTable("TIndexSettingParams")]
    public class TIndexSettingParam
    {
        private string _guid;
        /// <summary>
        ///  Guid为GroupType（字段label1）+"_"+IndexLineType（字段IndonType）+"_"+KeyName（字段label3），数据不重复不重叠
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, Length = 128, IsNullable = false)]
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private string _groupType;
        /// <summary>
        /// 指标所属分组：macd/kdj等
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string GroupType
        {
            get { return _groupType; }
            set { _groupType = value; }
        }

        private string _indexLineType;
        /// <summary>
        /// 指标线类型
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string IndexLineType
        {
            get { return _indexLineType; }
            set { _indexLineType = value; }
        }

        private bool? _isEnable;
        /// <summary>
        /// 是否显示
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public bool? IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; }
        }

        private string _keyName;
        /// <summary>
        /// keyName有后台定义的指标参数项目 (MACD:12,26,9；KDJ:9,3,3……) 用于生成图表
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string KeyName
        {
            get { return _keyName; }
            set { _keyName = value; }
        }

        private int _keyValue;
        /// <summary>
        /// 具体值
        /// </summary>
        [SugarColumn(Length = 256, IsNullable = false)]
        public int KeyValue
        {
            get { return _keyValue; }
            set { _keyValue = value; }
        }

        private string _color;
        /// <summary>
        /// 颜色
        /// </summary>
        [SugarColumn(Length = 256, IsNullable = true)]
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Leaves everything unset: Guid, GroupType, IndexLineType, KeyName and Color are null,
        /// IsEnable is null, and KeyValue is 0.
        /// </summary>
        public TIndexSettingParam()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="LineType">指标线类型</param>
        /// <param name="modelKeyName">指标参数（格式：key=value）</param>
        /// <param name="groupType">groupType</param>
        public TIndexSettingParam(string LineType, string modelKeyName, string groupType)
        {
            // Builds the primary key once, joining the three parts with underscores. For example,
            // groupType "kdj", LineType "K" and modelKeyName "N=9" give "kdj_K_N=9". Setting
            // GroupType, IndexLineType or KeyName later does not rebuild Guid. Two parameters
            // built from the same three values share a key.
            Guid = string.Format("{0}_{1}_{2}", groupType, LineType, modelKeyName);
            IndexLineType = LineType;
            KeyName = modelKeyName;
            GroupType = groupType;
        }
    }
}
