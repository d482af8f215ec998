/*
 * Maps a per-list sort setting to a SqlSugar row, keyed by a string built from the module and the
 * function it belongs to.
 */
using SqlSugar;
using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// 列表参数
    /// </summary>
    public class TDataGridParam
    {
        #region 构造
        public TDataGridParam()
        {

        }
        /// <summary>
        /// Builds the key as the module name, an underscore, then the function sign, so
        /// functionSign "Main" gives the enum member's name followed by "_Main". The parameterless
        /// constructor leaves Guid unset.
        /// </summary>
        public TDataGridParam(ModuleIdEnum moduleId, string functionSign )
        {
            ModuleId = moduleId;
            FunctionSign = functionSign;
            Guid = string.Format("{0}_{1}", moduleId.ToString(), functionSign); 
        }
        #endregion
        [SugarColumn(IsPrimaryKey = true, Length=128, IsNullable = false)]
        public string Guid { get; set; }
        [SugarColumn(IsNullable = false)]
        public ModuleIdEnum ModuleId { get; set; }
        [SugarColumn(IsNullable = false)]
        public string FunctionSign { get; set; }
        [SugarColumn(IsNullable = false)]
        public string SortMemberPath { get; set; } 
        [SugarColumn(IsNullable = true)]
        public bool IsAscending { get; set; } 

    }
}
