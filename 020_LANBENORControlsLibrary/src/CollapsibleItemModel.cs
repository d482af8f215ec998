/*
 * A plain data item for CollapsibleDataRow. A null or empty ResourceKey keeps the value's default
 * colour.
 */
namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 可收起数据行中的一项：名称、显示值、值颜色的资源键
    /// </summary>
    public class CollapsibleItemModel
    {
        public string DisplayName { get; set; }

        public string Value { get; set; }

        public string ResourceKey { get; set; }
    }
}
