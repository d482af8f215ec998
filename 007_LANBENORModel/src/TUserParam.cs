/*
 * Maps one personal-setting row to the SqlSugar table TUserParamNew, keyed by an integer ID that
 * the database generates. Assigning LineType also sets IsTrend, so the two columns agree whenever
 * the line type is written through the property. Equals and SetValue work on the same six members:
 * module, line type, setting type, name, value and remark. Both leave out ID, and both leave out
 * IsTrend as a member of its own. SetValue copies the line type through the LineType setter, so
 * the target's IsTrend is recomputed from it.
 */
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个人设置表
    /// </summary>
    [SugarTable("TUserParamNew")]
    public class TUserParam
    {
        public TUserParam()
        {

        }

        
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true, IsNullable = false)]
        public int ID { get; set; }


        /// <summary>
        /// 功能模块标识
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public ModuleIdEnum ModuleId { get; set; }
        /// <summary>
        /// 是不是走势指标
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public bool IsTrend { get; set; }

        /// <summary>
        /// The field initializer does not run the LineType setter. A new object therefore holds
        /// E_TREND here while IsTrend is still false, until LineType is assigned.
        /// </summary>
        private E_K_LINE_TYPE _lineType = E_K_LINE_TYPE.E_TREND;

        /// <summary>
        /// K线类型
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public E_K_LINE_TYPE LineType
        {
            get
            {
                return _lineType;
            }
            set
            {
                _lineType = value;
                // IsTrend is derived rather than stored on its own. E_TREND gives true and any
                // other line type gives false, so setting IsTrend directly is undone by the next
                // LineType assignment.
                IsTrend = _lineType == E_K_LINE_TYPE.E_TREND;
            }
        }


        /// <summary>
        /// 参数类型 0个人用户动态 1个人默认用户动态 2.通用静态  3.通用动态
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int SettingType { get; set; }

        /// <summary>
        /// 参数名,
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string ParamName { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        [SugarColumn(Length = 256, IsNullable = false)]
        public string ParamValue { get; set; }

        /// <summary>
        /// 参数补充说明
        /// </summary>
        [SugarColumn(Length = 256, IsNullable = true )]
        public string Remark { get; set; }


        /// <summary>
        /// 比较参数值是否相同
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Strings are compared with ==, which is ordinal and treats two null remarks as equal.
            // ID is not compared, so two rows with different keys but the same six values count as
            // equal.
            if (obj is TUserParam t &&
                this.ModuleId == t.ModuleId &&
                this.LineType == t.LineType &&
                this.SettingType == t.SettingType &&
                this.ParamName == t.ParamName &&
                this.ParamValue == t.ParamValue &&
                this.Remark == t.Remark)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// 深复制改变值
        /// </summary>
        /// <param name="obj"></param>
        public void SetValue(TUserParam obj)
        {
            // A null source leaves every member of this object unchanged.
            if (obj == null)
            {
                return;
            }

            this.ModuleId = obj.ModuleId;
            // This goes through the property setter, so IsTrend is recalculated from the copied
            // line type. The target keeps its own ID.
            this.LineType = obj.LineType;
            this.SettingType = obj.SettingType;
            this.ParamName = obj.ParamName;
            this.ParamValue = obj.ParamValue;
            this.Remark = obj.Remark;
        }


    }
}
