using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// 指标的点击事件
    /// </summary>
    public class IndexTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// 节点里面的信息
        /// </summary>
        public MIndexTreeNodeModel IndexTreeNodeInfo { get; private set; }

        /// <summary>
        /// 节点里面的信息(上一个选中的节点)
        /// </summary>
        public MIndexTreeNodeModel LastNodeInfo { get; set; }

        /// <summary>
        /// 操作的类型
        /// </summary>
        public IndexControlType ControlType { get; private set; }

        /// <summary>
        /// 指标树的点击事件
        /// </summary>
        /// <param name="indexTreeNode"></param>
        /// <param name="controlType"></param>
        public IndexTreeNodeEventArgs(MIndexTreeNodeModel indexTreeNode, IndexControlType controlType)
        {
            // Fixed at construction; only LastNodeInfo can be set afterwards.
            IndexTreeNodeInfo = indexTreeNode;
            ControlType = controlType;
        }
    }
}
