/*
 * Holds message data only; nullable cType and sType may be left unset, while SortDirection always
 * carries a value.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 盯盘模块的联动消息：切到 StareType 页；沪深页按排序板块 cType（可带排序字段 sType）显示
    /// </summary>
    public class MStareMsgParam
    {
        public StareType StareType { get; set; }

        public SEC_QUOTE_PCSORT_SET? cType { get; set; }

        public SEC_QUOTE_PCSORT_FIELD? sType { get; set; }

        public bool SortDirection { get; set; }
    }
}
