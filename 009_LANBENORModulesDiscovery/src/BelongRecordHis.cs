/*
 * Carries only a security code string and has no behaviour.
 */
namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 拉升记录所属标的（联动分时图用其代码）
    /// </summary>
    public class BelongRecordHis
    {
        public string SecCode { get; set; }
    }
}
