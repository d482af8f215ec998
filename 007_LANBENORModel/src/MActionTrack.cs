/*
 * Tracks one UI action for a module. It stores the selected control, stock code, index and a tag,
 * plus a Key built from Module and Tag.
 */
using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// 所有界面操作模块统一使用
    /// </summary>
    public class MActionTrack
    {
        /// <summary>
        /// 参数:module
        /// </summary>
        public MActionTrack(ModuleIdEnum module)
        {
            this.Module = module;
        }

        public int Index { get; set; }
        public ModuleIdEnum Module { get; set; }
        public object SelectedControl { get; set; }
        public string SelectedStockCode { get; set; }
        public int SelectedIndex { get; set; }
        public string Tag { get; set; }

        private string _key = string.Empty;
        /// <summary>
        /// T3:MainBall
        /// </summary>
        public string Key
        {
            get
            {
                // Key is built on first read and then cached, so later changes to Module or Tag
                // are not reflected. A null Tag gives a key ending in a colon.
                if (string.IsNullOrEmpty(_key))
                {
                    _key = string.Format("{0}:{1}", Module, Tag);
                }
                return _key;
            }
        }

        /// <summary>
        /// Omitted arguments reset the stock code to null and the index to -1.
        /// </summary>
        public void UpdateAction(object control, string stockCode = null, int selectedIndex = -1)
        {
            this.SelectedControl = control;
            this.SelectedStockCode = stockCode;
            this.SelectedIndex = selectedIndex;
        }
    }
}
