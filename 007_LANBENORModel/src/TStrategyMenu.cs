using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    ///  策略菜单结构
    /// </summary>
    [SugarTable("TStrategyMenu")]
    public class TStrategyMenu
    {

        /// <summary>
        /// Row type for the TStrategyMenu table. Id is the primary key and must be unique; ParentId
        /// is the only nullable column, so a row whose ParentId is null is the only kind that can
        /// have no parent. Name and FilePath are non-nullable columns, so they need a value before
        /// insert.
        /// </summary>
        public TStrategyMenu()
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

    }
}
