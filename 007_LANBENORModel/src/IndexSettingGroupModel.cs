using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Model
{
    /// <summary>
    /// 外部给 界面传的对象
    /// </summary>
    public class IndexSettingGroupModel
    {
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool CanVisible { get; set; } = false;

        /// <summary>
        /// 分组是K线复权 还是周期
        /// </summary>
        public string LineType { get; set; }

        /// <summary>
        /// 周期或分组的类型
        /// </summary>
        public string GroupType { get; set; }

        /// <summary>
        /// Set by both constructors; it is null only if a caller assigns null.
        /// </summary>
        public List<IndexSettingModel> SettingList { get; set; }

        /// <summary>
        /// 初始化完之后还需要赋值一下类型和分组 参数只是为了 绑定值
        /// </summary>
        public IndexSettingGroupModel(string indexLineType, string lineType = "E_KLT_DEFULAT")
        {
            // Init runs here too so that SettingList exists before CopyValue adds into it.
            Init();
            GroupType = indexLineType;
            LineType = lineType;
        }

        public IndexSettingGroupModel()
        {
            // Init must run first so that SettingList exists before any caller adds to it or
            // copies into it.
            Init();
            LineType = "E_KLT_DEFULAT";
        }

        void Init()
        {
            SettingList = new List<IndexSettingModel>();
        }

        /// <summary>
        /// 只用拷贝值
        /// </summary>
        /// <param name="copyMdl"></param>
        public void CopyValue(IndexSettingGroupModel copyMdl)
        {
            if (copyMdl == null)
                return;
            CanVisible = copyMdl.CanVisible;
            GroupType = copyMdl.GroupType;
            LineType = copyMdl.LineType;
            // An empty list takes deep copies of every source item; a null list fails this test
            // and falls through to merging, which then matches nothing.
            if (SettingList?.Count == 0)
            {
                copyMdl.SettingList?.ForEach(a =>
                {
                    var cpMdl = new IndexSettingModel();
                    cpMdl.Copy(a);
                    // Each item is copied into a new object so later edits to this group leave the
                    // source group untouched.
                    SettingList.Add(cpMdl);
                });
                return;
            }
            copyMdl.SettingList?.ForEach(a =>
            {
                // Items are matched by KeyValue; with duplicate keys only the first match is
                // updated, and source keys with no match are dropped.
                var ismdl = SettingList?.FirstOrDefault(b => b.KeyValue == a.KeyValue);
                if (ismdl != null)
                {
                    // Only IsEnable changes in a merge; Color and KeyName keep the values already
                    // in this list.
                    ismdl.IsEnable = a.IsEnable;
                    ismdl.KeyValue = a.KeyValue;
                }
            });
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            SettingList?.Clear();
        }
    }
}
