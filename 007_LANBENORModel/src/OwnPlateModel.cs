using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Model
{
    /// <summary>
    /// 自选板块消息：改动自选股（modelType 为 QUOTE，sortType 指操作，SecCode 为证券）
    /// 或切换到排序板块 elementType（modelType 为 TYPE，值同 SEC_QUOTE_PCSORT_SET）
    /// </summary>
    public class OwnPlateModel
    {
        public OwnPlateControlModel modelType { get; set; }

        public QuickSortType sortType { get; set; }

        /// <summary>发出消息的自选板块类别（定位当前市场的"自定义"板块）</summary>
        public MPlateCategory QuotePlateCategory { get; set; }

        public string SecCode { get; set; }

        public int elementType { get; set; }
    }
}
