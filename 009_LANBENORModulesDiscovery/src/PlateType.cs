/*
 * One entry of the plate-category drop-down: a block type and its label.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 板块分类下拉项：板块类型及其显示名
    /// </summary>
    public class PlateType : ViewModelBase
    {
        public BLOCK_TYPE E_BLOCK_TYPE { get; set; }
        public string BlockName { get; set; }
    }
}
