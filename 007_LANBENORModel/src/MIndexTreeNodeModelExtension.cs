using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LANBENOR.Model
{
    /// <summary>
    /// Builds indicator trees from indicator lists and reads indicators back out of them.
    /// </summary>
    public static class MIndexTreeNodeModelExtension
    {
        /// <summary>
        /// One leaf node per indicator, shown by its display name (its name when that is empty).
        /// </summary>
        public static List<T> ToNodeList<T>(this IEnumerable<BaseIndexInfo> infos, IndicatorType indicatorType = default(IndicatorType)) where T : MIndexTreeNodeModel, new()
        {
            return infos.Select(info => new T
            {
                Display = string.IsNullOrEmpty(info.DisplayName) ? info.IndexName : info.DisplayName,
                Value = info.IndexName,
                NodeType = MIndexTreeNodeType.TreeLeafNode,
                IndicatorType = indicatorType,
                BaseIndexInfo = info,
            }).ToList();
        }

        /// <summary>
        /// Adds the IndexInfo of every leaf under the nodes to target, depth first.
        /// </summary>
        public static void ToIndexInfoList(this IEnumerable<MIndexTreeNodeModel> nodes, List<IndexInfo> target)
        {
            var leaves = new List<MIndexTreeNodeModel>();
            nodes.GetBaseIndexInfos(leaves);
            target.AddRange(leaves.Select(p => p.BaseIndexInfo as IndexInfo).Where(p => p != null));
        }

        /// <summary>
        /// Adds every leaf (a node carrying an indicator) under the nodes to target, depth first.
        /// </summary>
        public static void GetBaseIndexInfos(this IEnumerable<MIndexTreeNodeModel> nodes, List<MIndexTreeNodeModel> target)
        {
            foreach (var node in nodes)
            {
                if (node.BaseIndexInfo != null)
                {
                    target.Add(node);
                }
                if (node.Children != null)
                {
                    node.Children.GetBaseIndexInfos(target);
                }
            }
        }

        /// <summary>
        /// The part of the tree whose indicators support data: a matching leaf itself, or a copy of a
        /// group holding only its matching parts. False when nothing under node matches.
        /// </summary>
        public static bool Nested_GetItem(this MIndexTreeNodeModel node, IndexConfigData data, out MIndexTreeNodeModel result)
        {
            result = null;
            if (node.BaseIndexInfo != null)
            {
                if ((node.BaseIndexInfo as IndexInfo)?.DataType == data)
                {
                    result = node;
                }
                return result != null;
            }
            var children = new ObservableCollection<MIndexTreeNodeModel>();
            foreach (var child in node.Children ?? new ObservableCollection<MIndexTreeNodeModel>())
            {
                if (child.Nested_GetItem(data, out MIndexTreeNodeModel match))
                {
                    children.Add(match);
                }
            }
            if (children.Count == 0)
            {
                return false;
            }
            result = new MIndexTreeNodeModel(node.Display, node.Value)
            {
                NodeType = node.NodeType,
                IsTopNode = node.IsTopNode,
                IndicatorType = node.IndicatorType,
                Children = children,
            };
            return true;
        }
    }
}
