/*
 * Maps one SqlSugar row per unique Name to a version string, with an optional Remake note that may
 * be null.
 */
using SqlSugar;
using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// 全局变更触发类
    /// </summary>
    [SugarTable("TGlobalVersionInfo")]
    public class TGlobalVersionInfo
    {
        [SugarColumn(IsPrimaryKey = true, IsNullable = false)]
        public string Name { get; set; }
        [SugarColumn()]
        public string Version { get; set; }
        [SugarColumn(IsNullable = true)]
        public string Remake { get; set; }
    }
}
