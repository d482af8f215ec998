using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    ///  策略菜单结构
    /// </summary>
    [SugarTable("TStrategyMenuNew")]
    public class TStrategyMenuNew
    {

        /// <summary>
        /// Row type for TStrategyMenuNew: the TStrategyMenu columns plus RealDel, DefaultPolicyId
        /// and Description. ParentId and Description are the only nullable columns. RealDel starts
        /// at 1 on every new instance, so rows built here are written with 1 unless a caller sets
        /// it; DefaultPolicyId starts at 0.
        /// </summary>
        public TStrategyMenuNew()
        {
        }

        /// <summary>
        /// Id
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsNullable = false)]
        public string Id { get; set; }

        /// <summary>
        /// ParentId
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string ParentId { get; set; }

        /// <summary>
        /// Level
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int Level { get; set; }

        /// <summary>
        /// FileType
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int FileType { get; set; }

        /// <summary>
        /// Count
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int Count { get; set; }

        /// <summary>
        /// State
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int State { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string Name { get; set; }

        /// <summary>
        /// Path
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string FilePath { get; set; }


        /// <summary>
        /// CanDrop
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public bool CanDrop { get; set; }

        /// <summary>
        /// RealDel
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int RealDel { get; set; } = 1;

        /// <summary>
        /// PolicyId
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int DefaultPolicyId { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string Description { get; set; }
    }
}
