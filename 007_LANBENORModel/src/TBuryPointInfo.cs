/*
 * Maps the TBuryPointInfo table through SqlSugar. ID is an identity primary key. ParamContent,
 * StorageTime (kept as a string) and LogType are all declared non-nullable.
 */
using SqlSugar;

namespace LANBENOR.Model
{
    [SugarTable("TBuryPointInfo")]
    public class TBuryPointInfo
    {
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true, IsNullable = false)]
        public int ID { get; set; }
        [SugarColumn(IsNullable = false)]
        public string ParamContent { get; set; }
        [SugarColumn(IsNullable = false)]
        public string StorageTime { get; set; }
        [SugarColumn(IsNullable = false)]
        public int LogType { get; set; }

    }
}
