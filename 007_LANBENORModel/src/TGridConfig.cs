/*
 * Stores named grid layouts as SqlSugar rows keyed by Guid and grouped by GroupGuid. Each row
 * holds its configuration as JSON text, a sort field name, a use flag and a millisecond update
 * stamp.
 */
using SqlSugar;
using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// Grid配置
    /// </summary>
    [SugarTable("TGridConfig")]
    public class TGridConfig
    {
        [SugarColumn(IsPrimaryKey = true, IsNullable = false)]
        public string Guid { get; set; }
        /// <summary>
        /// 组id Guid
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string GroupGuid { get; set; }
        /// <summary>
        /// --是否为当前配置，0为非当前，1为当前
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public bool IsGridUse { get; set; }
        /// <summary>
        /// --配置名称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string GridName { get; set; }
        /// <summary>
        /// --配置内容,JSON
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string GridConfigs { get; set; }

        /// <summary>
        /// 被排序的GridConfig的属性名 参见 IListSortConfigJson.FieldName
        /// MAUI.WPF.Widget.IListSortConfigJson
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string GridSortField { get; set; }
        [SugarColumn(IsNullable = true)]
        public string Remark { get; set; }
        /// <summary>
        /// 毫秒
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public long UpdateTimeStamp { get; set; }
        /// <summary>
        /// Overwrites Remark with a fixed placeholder note, whatever it held before. Nothing in
        /// this class calls it, so Remark stays null unless this runs or the property is set
        /// directly.
        /// </summary>
        public void SetRemark()
        {
            Remark = "暂无备注";
        }

    }
}
