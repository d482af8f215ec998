/*
 * Plain data for one product entry: two product ids, a display name and an optional module to
 * open.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 应用（角标模块里的产品）：产品号、名称和要打开的模块
    /// </summary>
    public class AppModel
    {
        public string ProductIdNantong { get; set; }

        public string ProductId { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// Nullable; null means no module is set for the product.
        /// </summary>
        public ModuleIdEnum? ModuleId { get; set; }
    }
}
