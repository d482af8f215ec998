/*
 * Builds and caches the indicator and function data that several views read. One instance is
 * created through Singleton, and its constructor loads flat lists of default, stored-default and
 * custom indicators and functions from their config handlers. From those lists it builds one
 * category tree. Chart-specific subtrees, flat per-chart lists, a pruned stock-selection tree and
 * a flat keyboard list are all derived from that tree. The flat lists must be filled before any
 * tree is built, and the main tree must exist before anything derived from it. UpdateIndicator
 * edits the flat lists in place but does not rebuild the cached trees.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;
using Amib.Threading;
using System.Collections.ObjectModel;
using LANBENOR.DataCenter.Handler;

#endregion

namespace LANBENOR.DataCenter
{
    public class FormulaEditorCore: Singleton<FormulaEditorCore>
    {
        #region Fields
        /// <summary>
        /// Group definitions from the custom config. GetCustomIndexTree and
        /// GetcustomModelIndexKlineTree split them by ParentType into the two custom top-level
        /// categories.
        /// </summary>
        private List<CustomIndexGroup> _customIndexGroups = new List<CustomIndexGroup>();

        /// <summary>
        /// 指标停靠栏 指标树
        /// </summary>
        private List<MIndexTreeNodeModel> _indexTreeNodes;

        
        /// <summary>
        /// 指标选股 指标树
        /// </summary>
        private List<MIndexTreeNodeModel> _inductTreeNodes;
        /// <summary>
        /// 走势公式
        /// </summary>
        private List<MIndexTreeNodeModel> _trendTreeNodes;
        /// <summary>
        /// 走势图 指标列表
        /// </summary>
        private List<IndexInfo> _trendIndexInfos;
        /// <summary>
        /// K线图 指标树
        /// </summary>
        private List<MIndexTreeNodeModel> _klineTreeNodes;
        /// <summary>
        /// K线图 指标列表
        /// </summary>
        private List<IndexInfo> _klineIndexInfos;
        /// <summary>
        /// 公式编辑器 函数树
        /// </summary>
        private List<MIndexTreeNodeModel> _functionTreeNodes;

        #endregion
        public FormulaEditorCore():base()
        {
            // The constructor hands InitCoreData to the logger's timing helper under a label, so
            // all data loading happens when the singleton is first constructed.
            LoggerHelper.DefaultLogger.CalcTimeLogger(InitCoreData, "加载公式树的数据时长分析", false);

        }
        #region Properties

        /// <summary>
        /// Each name here becomes an extra keyboard entry in GetIndexInductTree2, using the same
        /// string for both constructor arguments of MIndexTreeNodeModel.
        /// </summary>
        private List<string> _needModelEvents = new List<string>() { "OnLineTrend", "OnLineMinute", "OnDayKline", "OnWeekKline", "OnMonthKline", "OnQuarterKline" };

        /// <summary>
        /// Holds tree-update subscribers, each paired with a target object. The cache is created
        /// inside InitCoreData, not at declaration.
        /// </summary>
        private WeakEventCache<IndexTreeNodeEventArgs> _eventCache;
        /// <summary>
        /// Built-in indicators. Stored defaults are copied onto matching entries by name, so values
        /// here may differ from the raw config.
        /// </summary>
        public List<IndexInfo> AllDefaultIndicators { get; private set; }
        /// <summary>
        /// Saved versions of default indicators. UpdateIndicator replaces entries here by name when
        /// a non-custom indicator is updated.
        /// </summary>
        public List<IndexInfo> AllDefaultStoredIndicators { get; private set; }
        public List<IndexInfo> AllCustomIndicators { get; private set; }
        public List<FunctionInfo> AllFunctions { get; private set; }
        /// <summary>
        /// 键盘精灵的单结构树的叶子节点
        /// </summary>
        public List<MIndexTreeNodeModel> KeyboardIndicators { get; private set; }


        /// <summary>
        /// 指标停靠栏 指标树
        /// </summary>
        public List<MIndexTreeNodeModel> IndexTreeNodes { get { return _indexTreeNodes; } }

        
        /// <summary>
        /// 指标选股 指标树
        /// </summary>
        public List<MIndexTreeNodeModel> InductTreeNodes
        {
            get 
            {
                // Every read rebuilds the stock-selection tree into the same list instance.
                // Callers holding an earlier reference see the new contents, and each read costs a
                // full tree build.
                InitIndexInductData();
                return _inductTreeNodes;

            }
        }
        /// <summary>
        /// 走势公式 指标树
        /// </summary>
        public List<MIndexTreeNodeModel> TrendTreeNodes { get { return _trendTreeNodes; } }
        /// <summary>
        /// 走势图 指标列表
        /// </summary>
        public List<IndexInfo> TrendIndexInfos { get { return _trendIndexInfos; } }
        /// <summary>
        /// K线图 指标树
        /// </summary>
        public List<MIndexTreeNodeModel> KlineTreeNodes { get { return _klineTreeNodes; } }
        /// <summary>
        /// K线图 指标列表
        /// </summary>
        public List<IndexInfo> KlineIndexInfos { get { return _klineIndexInfos; } }
        /// <summary>
        /// 公式编辑器 函数树
        /// </summary>
        public List<MIndexTreeNodeModel> FunctionTreeNodes { get { return _functionTreeNodes; } }
        #endregion


        #region Methods
        public void AddCustomType(IndicatorType indicatorType, string customName)
        {
        }
        #region 刷新指标（增删改）

        public void RegisterIndexTreeUpdate(Action<IndexTreeNodeEventArgs> indexEventArgs,object targetObj)
        {
            _eventCache.Register(indexEventArgs, targetObj);
        }
        public void UnregisterIndexTreeUpdate(Action<IndexTreeNodeEventArgs> indexEventArgs,object targetObj)
        {
            _eventCache.UnRegister(indexEventArgs, targetObj);
        }
        public void UpdateIndicator(IndexEventArgs indexEventArgs)
        {
            // A null argument or a null IndexInfo is ignored, so none of the lists below change.
            if (indexEventArgs == null || indexEventArgs.IndexInfo == null) return;

            switch (indexEventArgs.ControlType)
            {
                case IndexControlType.Add:
                    AllCustomIndicators.Add(indexEventArgs.IndexInfo);
                    break;
                case IndexControlType.Update:
                    if (indexEventArgs.IndexInfo.IndexType == IndexType.自定义指标)
                    {
                        // The updated indicator is re-added only when exactly one entry with that
                        // name was removed. If the name was absent, nothing is added, so Update
                        // cannot create a custom indicator. If several entries shared the name,
                        // all are dropped and none replaces them.
                        if (AllCustomIndicators.RemoveAll(p => p.IndexName == indexEventArgs.IndexInfo.IndexName) == 1)
                        {
                            AllCustomIndicators.Add(indexEventArgs.IndexInfo);
                        }
                    }
                    else if (indexEventArgs.IndexInfo != null)
                    {
                        // For non-custom indicators this is a replace-or-insert by name. Any
                        // existing entries with the name are removed, and the new one is appended
                        // at the end of the list.
                        AllDefaultStoredIndicators.RemoveAll(p => p.IndexName == indexEventArgs.IndexInfo.IndexName);
                        AllDefaultStoredIndicators.Add(indexEventArgs.IndexInfo);
                    }
                    break;
                case IndexControlType.Remove:
                    // Removes every custom entry with the name. Removing an unknown name simply
                    // changes nothing.
                    AllCustomIndicators.RemoveAll(p => p.IndexName == indexEventArgs.IndexInfo.IndexName);
                    break;
                default:
                    break;
            }
            ThreadPoolManager.QueueWorkItem(new WorkItemCallback(delegate (object stateInfo)
            {
                return null;
            }), null, delegate (IWorkItemResult obj)
            {
            });
        }
        #endregion
        /// <summary>
        /// 获取默认公式、自定义公式的BaseIndexInfo
        /// </summary>
        /// <returns></returns>
        public IndexInfo GetIndexInfo(string indexName)
        {
            // Default indicators are searched first, so a default and a custom indicator with the
            // same name resolve to the default. Either list may be null here without throwing. An
            // unknown name yields null.
            IndexInfo indexInfo = AllDefaultIndicators?.FirstOrDefault(p => p.IndexName == indexName);
            indexInfo = indexInfo ?? AllCustomIndicators?.FirstOrDefault(p => p.IndexName == indexName);
            // Returns the result of Clone() rather than the list entry itself.
            return indexInfo?.Clone();
        }

        #region Private
        private void InitCoreData()
        {
            _eventCache = new WeakEventCache<IndexTreeNodeEventArgs>();
            // Must run first, because every tree builder below filters AllDefaultIndicators,
            // AllCustomIndicators, AllFunctions or _customIndexGroups.
            InitDefaultAllData();
            // _indexTreeNodes has to be assigned before GetChildTree and GetIndexInductTree2 run,
            // since both read it.
            _indexTreeNodes = GetIndexTreeNode();
            InitIndexInductData();
            _functionTreeNodes = GetCustomFunctionTree();
            _trendTreeNodes = GetChildTree(IndexConfigData.分时图指标);
            _klineTreeNodes = GetChildTree(IndexConfigData.K线图指标);
            // The two info lists are created once here. The reload methods later clear and refill
            // these same instances.
            _trendIndexInfos = new List<IndexInfo>();
            _klineIndexInfos = new List<IndexInfo>();
            _trendTreeNodes?.ToIndexInfoList(_trendIndexInfos);
            _klineTreeNodes?.ToIndexInfoList(_klineIndexInfos);
            this.KeyboardIndicators = GetIndexInductTree2();
        }
        private void InitIndexInductData()
        {
            // Keeps the existing list object, creating it only on the first call.
            _inductTreeNodes = _inductTreeNodes ?? new List<MIndexTreeNodeModel>();
            _inductTreeNodes?.Clear();
            // ToLookup groups the nodes by whether they are leaf nodes, and FirstOrDefault takes
            // the group whose key appears first. That is every node sharing the first node's leaf
            // status, taken from a tree freshly built by GetIndexTreeNode rather than from
            // _indexTreeNodes.
            foreach (var item in GetIndexTreeNode().ToLookup(p => p.NodeType == MIndexTreeNodeType.TreeLeafNode).FirstOrDefault())
            {
                _inductTreeNodes.Add(item);
            }
            // Top-level categories with no children are dropped before pruning. A category whose
            // children are all pruned below stays in the list.
            _inductTreeNodes.RemoveAll(p => p.Children.Count == 0);
            // Prunes each remaining category's subtree in place.
            _inductTreeNodes.ForEach(UpdateIndexInductData);

        }

        private void UpdateIndexInductData(MIndexTreeNodeModel treeNode)
        {
            UpdateIndexInductData(treeNode.Children);
        }

        private void UpdateIndexInductData(ObservableCollection<MIndexTreeNodeModel> children)
        {
            // Walks backwards so that removing children[i] does not shift entries that have not
            // been visited yet.
            for (int i = children.Count - 1; i >= 0; i--)
            {
                var treeNode = children[i];
                if (treeNode.BaseIndexInfo != null)
                {
                    // Indicators with a password, with a product id, or implemented as a function
                    // are removed together with their whole subtree. Nodes that are kept are
                    // searched recursively. Nodes without BaseIndexInfo, such as group nodes, are
                    // kept and searched as well.
                    if (!string.IsNullOrEmpty((treeNode.BaseIndexInfo as IndexInfo).Password) || !string.IsNullOrEmpty((treeNode.BaseIndexInfo as IndexInfo).ProductId) || treeNode.BaseIndexInfo.ImplementIndexType == IndexType.函数)
                    {
                        children.Remove(treeNode);
                    }
                    else
                        UpdateIndexInductData(treeNode.Children);
                }
                else
                    UpdateIndexInductData(treeNode.Children);
            }
        }
        /// <summary>
        /// 键盘精灵的指标列表
        /// </summary>
        /// <returns></returns>
        private List<MIndexTreeNodeModel> GetIndexInductTree2()
        {
            List<MIndexTreeNodeModel> indices = new List<MIndexTreeNodeModel>();
            // Copies only the top-level references, so GetBaseIndexInfos receives its own list
            // while the node objects are still shared with _indexTreeNodes.
            var tempIndicies = new List<MIndexTreeNodeModel>();
            _indexTreeNodes?.ForEach(p => tempIndicies.Add(p));

            // Fills indices with nodes taken from the category tree, producing the flat keyboard
            // list.
            tempIndicies.GetBaseIndexInfos(indices);
            _needModelEvents?.ForEach(p => indices.Add(new MIndexTreeNodeModel(p, p)));
            var pratnerType = ProductCodeHandler.GetAuthority(AuthorityEnum.profession_partner_pos)?.Id;
            // Only when the user has a partner authority id are INNERCODE entries filtered,
            // keeping those whose formula is in that partner's inner code list.
            if (!string.IsNullOrEmpty(pratnerType))
            {
                // ToList takes a snapshot, so removing from indices inside ForEach does not
                // disturb the enumeration.
                indices?.Where(p => p.IndexName == "INNERCODE")?.ToList()?.ForEach(q =>
                    {
                        // The inner code list is queried synchronously once for each INNERCODE
                        // entry.
                        var codeList = MdClient.QueryInnerCodeByTypeSync(pratnerType);
                        // Comparing with true also removes the entry when the query returns null.
                        if (codeList?.Contains((q.BaseIndexInfo as IndexInfo).Content) != true)
                        {
                            indices.Remove(q);
                        }
                    });
            }

            return indices;
        }
        private List<MIndexTreeNodeModel> GetCustomFunctionTree()
        {
            // Creates one top node per FunctionType value.
            var indicatorTypeTree = EnumExtension.ToSelectList<MIndexTreeNodeModel>(typeof(FunctionType));
            if (!indicatorTypeTree.IsNull())
            {
                foreach (var item in indicatorTypeTree)
                {
                    // Only nodes whose Display parses back to a FunctionType get children: the
                    // functions whose GroupType equals that enum name. All nodes are still marked
                    // as top nodes.
                    if (Enum.TryParse(item.Display, out FunctionType indicatorKlineType))
                    {
                        var children = AllFunctions.Where(p => p.GroupType == indicatorKlineType.ToString());
                        item.Children = new ObservableCollection<MIndexTreeNodeModel>(children.ToNodeList<MIndexTreeNodeModel>());
                    }
                    item.IsTopNode = true;
                }
            }
            return indicatorTypeTree;
        }
        private List<MIndexTreeNodeModel> GetChildTree(IndexConfigData indexConfigData)
        {
            List<MIndexTreeNodeModel> newTreeNodes = new List<MIndexTreeNodeModel>();
            // Nested_GetItem is asked once per top-level category. Only the categories for which
            // it returns true contribute a node to the result.
            _indexTreeNodes?.ForEach(q => { if (q.Nested_GetItem(indexConfigData, out MIndexTreeNodeModel newTreeNode)) newTreeNodes.Add(newTreeNode); });
            return newTreeNodes;
        }
        /// <summary>
        /// 拥有所有指标
        /// </summary>
        private void InitDefaultAllData()
        {
            // All three lists are replaced with new instances, so references obtained before a
            // reinitialization no longer track these properties.
            AllDefaultIndicators = new List<IndexInfo>();
            AllDefaultStoredIndicators = new List<IndexInfo>();
            AllCustomIndicators = new List<IndexInfo>();
            var defaultIndexInfos = Singleton<DefaultIndexConfigHandler>.Instance.indexInfoList.IndexInfos;
            var defaultCustomIndexInfos = Singleton<DefaultCustomIndexConfigHandler>.Instance.DefaultCustomIndexInfoList.IndexInfos;
            var customIndexInfos = Singleton<CustomIndexConfigHandler>.Instance.CustomIndexInfoList.IndexInfos;

            if (!defaultIndexInfos.IsNull())
                AllDefaultIndicators.AddRange(defaultIndexInfos);
            if (!defaultCustomIndexInfos.IsNull())
                AllDefaultStoredIndicators.AddRange(defaultCustomIndexInfos);
            if (!customIndexInfos.IsNull())
                AllCustomIndicators.AddRange(customIndexInfos);

            // Copies each stored default onto the default indicator with the same name. Stored
            // entries without a matching default are left only in AllDefaultStoredIndicators.
            AllDefaultStoredIndicators?.ForEach(UpdateAllDefaultData);
            this.AllFunctions = Singleton<DefaultFunctionConfigHandler>.Instance.FunctionInfoList.FunctionInfos;
            this._customIndexGroups = Singleton<CustomIndexConfigHandler>.Instance.CustomIndexInfoList.CustomTypes;
        }
        private bool _needReloadKline = false;
        private void InitIndexKlineData()
        {
            // Does nothing unless _needReloadKline is true. It rebuilds both chart subtrees and
            // their flat lists, then clears the flag.
            if (_needReloadKline)
            {

                _indexTreeNodes = GetIndexTreeNode();
                _trendTreeNodes = GetChildTree(IndexConfigData.分时图指标);
                _klineTreeNodes = GetChildTree(IndexConfigData.K线图指标);
                // The lists are cleared and refilled rather than replaced, so the instances
                // returned by TrendIndexInfos and KlineIndexInfos stay valid.
                _trendIndexInfos.Clear();
                _trendTreeNodes?.ToIndexInfoList(_trendIndexInfos);
                _klineIndexInfos.Clear();
                _klineTreeNodes?.ToIndexInfoList(_klineIndexInfos);
                AllDefaultStoredIndicators?.ForEach(UpdateIndexKlineData);
                _needReloadKline = false;

            }
        }
        private void InitIndexKlineData(IndexConfigData indexConfigData)
        {
            // Rebuilds the whole category tree, but then refreshes only the subtree and flat list
            // of the requested chart. The other chart keeps nodes taken from the previous tree.
            _indexTreeNodes = GetIndexTreeNode();
            switch (indexConfigData)
            {
                case IndexConfigData.K线图指标:
                    _klineTreeNodes = GetChildTree(IndexConfigData.K线图指标);
                    _klineIndexInfos.Clear();
                    _klineTreeNodes?.ToIndexInfoList(_klineIndexInfos);
                    break;
                case IndexConfigData.分时图指标:
                    _trendTreeNodes = GetChildTree(IndexConfigData.分时图指标);
                    _trendIndexInfos.Clear();
                    _trendTreeNodes?.ToIndexInfoList(_trendIndexInfos);
                    break;
                default:
                    break;
            }

            // Re-applies stored defaults and rebuilds the keyboard list from the new tree.
            AllDefaultStoredIndicators?.ForEach(q => UpdateAllDefaultIndexInfos(q));
            this.KeyboardIndicators = GetIndexInductTree2();
        }
        /// <summary>
        /// 获得指标树内部所有指标节点
        /// </summary>
        /// <returns></returns>
        private List<MIndexTreeNodeModel> GetIndexTreeNode()
        {
            // Creates one top node per IndicatorType value. Each node is filled by comparing its
            // Display text with the enum names, and categories matching none of the four branches
            // keep no added children.
            List<MIndexTreeNodeModel> indicatorTypeTree = EnumExtension.ToSelectList<MIndexTreeNodeModel>(typeof(IndicatorType));
            if (!indicatorTypeTree.IsNull())
            {
                foreach (var item in indicatorTypeTree)
                {
                    if (item.Display == IndicatorType.技术指标.ToString())
                    {
                        // The sub-builders may return null, which the ?. turns into a no-op.
                        // Otherwise Children must already be a non-null collection from
                        // ToSelectList.
                        GetTechnicalIndexTree()?.ForEach((p) => { item.Children.Add(p); });
                    }
                    else if (item.Display == IndicatorType.选股指标.ToString())
                    {
                        GetConditionSelectIndexTree()?.ForEach((p) => { item.Children.Add(p); });
                    }
                    else if (item.Display == IndicatorType.自定义指标.ToString())
                    {
                        GetCustomIndexTree()?.ForEach((p) => { item.Children.Add(p); });
                    }
                    else if(item.Display==IndicatorType.自定义函数.ToString())
                    {
                        GetcustomModelIndexKlineTree()?.ForEach((p) => { item.Children.Add(p); });
                    }
                    item.IsTopNode = true;
                }
            }
            return indicatorTypeTree;
        }

        private List<MIndexTreeNodeModel> GetTechnicalIndexTree()
        {
            var indicatorTypeTree = EnumExtension.ToSelectList<MIndexTreeNodeModel>(typeof(TechnicalIndexType));
            // Returns null instead of an empty list when the enum list is null. GetIndexTreeNode
            // handles this through ?.
            if (indicatorTypeTree.IsNull()) return null;
            foreach (var item in indicatorTypeTree)
            {
                if (Enum.TryParse(item.Display, out TechnicalIndexType indicatorKlineType))
                {
                    // The group node for, e.g., a TechnicalIndexType member named X gets every
                    // default indicator whose GroupType is "X", tagged as a technical indicator.
                    var children = AllDefaultIndicators.Where(p => p.GroupType == indicatorKlineType.ToString());
                    item.Children = new ObservableCollection<MIndexTreeNodeModel>(children.ToNodeList<MIndexTreeNodeModel>(IndicatorType.技术指标));
                }
                item.IndicatorType = IndicatorType.技术指标;
            }
            return indicatorTypeTree;
        }
        private List<MIndexTreeNodeModel> GetConditionSelectIndexTree()
        {
            var indicatorTypeTree = EnumExtension.ToSelectList<MIndexTreeNodeModel>(typeof(ConditionSelectIndexType));
            if (indicatorTypeTree.IsNull()) return null;
            foreach (var item in indicatorTypeTree)
            {
                if (Enum.TryParse(item.Display, out ConditionSelectIndexType parentType))
                {
                    // Same scheme as the technical tree, matching GroupType against
                    // ConditionSelectIndexType names and tagging the children as stock-selection
                    // indicators.
                    var children = AllDefaultIndicators.Where(p => p.GroupType == parentType.ToString());
                    item.Children = new ObservableCollection<MIndexTreeNodeModel>(children.ToNodeList<MIndexTreeNodeModel>(IndicatorType.选股指标));
                }
                item.IndicatorType = IndicatorType.选股指标;
            }
            return indicatorTypeTree;
        }


        /// <summary>
        /// 自定义指标中的二级树目录
        /// </summary>
        /// <returns></returns>
        private List<MIndexTreeNodeModel> GetCustomIndexTree()
        {
            List<MIndexTreeNodeModel> TwoLevelTree = new List<MIndexTreeNodeModel>();
            foreach (var good in _customIndexGroups)
            {
                // Only groups whose parent is the custom indicator category become nodes here.
                // Each node takes the group's Name and its Value as a string.
                if (good.ParentType == IndicatorType.自定义指标)
                {
                    var parentCustomIndex = new MIndexTreeNodeModel(good.Name, good.Value.ToString());
                    // Custom indicators are matched to a group by comparing their GroupType with
                    // the group Name. An indicator whose GroupType matches no group appears in no
                    // node.
                    var children = AllCustomIndicators.Where(p => p.GroupType == good.Name);
                    parentCustomIndex.Children = new ObservableCollection<MIndexTreeNodeModel>(children.ToNodeList<MIndexTreeNodeModel>(IndicatorType.自定义指标));
                    parentCustomIndex.IndicatorType = IndicatorType.自定义指标;
                    TwoLevelTree.Add(parentCustomIndex);
                }
            }
            return TwoLevelTree;
        }
        private List<MIndexTreeNodeModel> GetcustomModelIndexKlineTree()
        {
            List<MIndexTreeNodeModel> TwoLevelTree = new List<MIndexTreeNodeModel>();
            foreach (var good in _customIndexGroups)
            {
                // Uses the same custom indicator list as GetCustomIndexTree, but keeps only the
                // groups whose parent is the custom function category.
                if (good.ParentType == IndicatorType.自定义函数)
                {
                    var parentCustomIndex = new MIndexTreeNodeModel(good.Name, good.Value.ToString());
                    var children = AllCustomIndicators.Where(p => p.GroupType == good.Name);
                    parentCustomIndex.Children = new ObservableCollection<MIndexTreeNodeModel>(children.ToNodeList<MIndexTreeNodeModel>(IndicatorType.自定义函数));
                    parentCustomIndex.IndicatorType = IndicatorType.自定义函数;
                    TwoLevelTree.Add(parentCustomIndex);
                }
            }
            return TwoLevelTree;
        }
        #endregion


        #region BackMethods
        /// <summary>
        /// 更新基础信息
        /// </summary>
        private void UpdateAllDefaultData(IndexInfo indexInfo)
        {
            // Matching is by IndexName only, taking the first match. If no default has that name,
            // the call does nothing.
            var baseInfo = AllDefaultIndicators.FirstOrDefault(p => p.IndexName == indexInfo.IndexName);
            if (baseInfo != null)
                baseInfo.SetValue(indexInfo);
        }

        /// <summary>
        /// 更新基础信息
        /// </summary>
        private void UpdateAllDefaultIndexInfos(IndexInfo indexInfo)
        {
            // Same name-based overlay as UpdateAllDefaultData. InitIndexKlineData(IndexConfigData)
            // uses it for each stored default after a rebuild.
            var baseInfo = AllDefaultIndicators.FirstOrDefault(p => p.IndexName == indexInfo.IndexName);
            if (baseInfo != null)
                baseInfo.SetValue(indexInfo);
        }

        /// <summary>
        /// 更新K线图指标列表
        /// </summary>
        private void UpdateIndexKlineData(IndexInfo indexInfo)
        {
            // Same overlay again, applied by the parameterless InitIndexKlineData after both chart
            // lists are refilled.
            var baseInfo = AllDefaultIndicators.FirstOrDefault(p => p.IndexName == indexInfo.IndexName);
            if (baseInfo != null)
                baseInfo.SetValue(indexInfo);
        }
        #endregion
        #endregion
    }
}
