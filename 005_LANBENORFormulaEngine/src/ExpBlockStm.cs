/*
 * Evaluates a block of statements as one expression. ExpItems expands Left into its statements
 * through ExpStmList.Analyze, or treats Left as the only statement. BaseHandleData runs the
 * statements in order and records each in TempResultCache under its Left's ToString text. A later
 * statement with the same key reuses the cached expression instead of being evaluated, and
 * evaluating an ExpReturn sets NeedReturn. GenerateLines gathers chart lines from statements
 * implementing IExpGenerateLines. ResetCache clears the block cache and every statement's cache.
 */
using LANBENOR.Model;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpBlockStm : BaseExpUnaryBase<List<bool?>>, IBoolResults, INeedReturn, ITempResultCache
    {
        private bool _needReturn;
        private List<bool?> _boolResults;
        private bool _isPassResult = true;
        //缓存中间结果
        private Dictionary<string, IExpBase> _tempResultCache;

        public ExpBlockStm(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            // GetMidResultFormTree and UpdateMidResultCache use this dictionary without a null
            // check, so it is created here.
            TempResultCache = new Dictionary<string, IExpBase>();
        }

        public bool NeedReturn
        {
            get
            {
                return _needReturn;
            }

            set
            {
                _needReturn = value;
            }
        }

        public override string ExpName
        {
            get { return "表达式块"; }
        }

        public List<bool?> BoolResults
        {
            get
            {
                return _boolResults;
            }

            set
            {
                _boolResults = value;
            }
        }

        public bool IsPassResult
        {
            get
            {
                return _isPassResult;
            }

            set
            {
                _isPassResult = value;
            }
        }

        public override string GetContent()
        {
            var content = string.Empty;
            // Keys are joined with no separator. Each access to ExpItems reruns Analyze on the
            // statement list.
            foreach (var exp in ExpItems)
            {
                content += exp.ExpUniqueKey;
            }

            return content;
        }

        /// <summary>
        /// Only statements whose ForceOutput is true are updated. The block itself returns null
        /// rather than a series.
        /// </summary>
        public override List<StockItem> UpdateValueChange()
        {
            foreach (var expItem in ExpItems)
            {
                //当节点大符合条件的时候 整个块输出
                if (expItem.ForceOutput)
                {
                    expItem.UpdateValueChange();
                }
            }
            return null;
        }

        #region 处理数据

        public override void BaseHandleData(List<StockItem> sources, bool needUpdateCache)
        {
            //数据是否为空
            if (sources == null || sources.Count == 0)
            {
                return;
            }

            //数据已经解析
            if (IsHandled)
            {
                return;
            }

            if (ExpItems != null)
            {
                foreach (var item in ExpItems)
                {
                    // On a cache hit, SetResults gives the statement the cached expression's
                    // results instead of evaluating the statement again.
                    IExpBase expCache = null;
                    //从中间结果缓存中读取
                    if (GetMidResult(item.Left?.ToString(), ref expCache))
                    {
                        SetResults(item, expCache);
                        // Marks the whole block handled, so a later BaseHandleData call returns at
                        // once. The loop still continues through the remaining statements.
                        IsHandled = true;
                    }
                    else
                    {
                        item.BaseHandleData(sources, needUpdateCache);
                        //缓存起来

                        UpdateMidResultCache(item.Left?.ToString(), item);

                        // NeedReturn is set only on the evaluation path. An ExpReturn taken from
                        // the cache does not set it.
                        if (item is ExpReturn)
                        {
                            NeedReturn = true;
                        }
                    }
                }
            }
        }

        #endregion 处理数据

        /// <summary>
        /// 更新函数方法
        /// </summary>
        /// <param name="sources"></param>
        public List<ChartLine> GenerateLines(List<StockItem> sources)
        {
            var lines = new List<ChartLine>();
            foreach (var item in ExpItems)
            {
                var result = GenerateLine(sources, item);
                if (result != null)
                {
                    lines.AddRange(result);
                }
            }
            return lines;
        }

        private List<ChartLine> GenerateLine(List<StockItem> sources, IExpBase expItem)
        {
            if (expItem == null)
            {
                return null;
            }

            IExpGenerateLines exp;
            if ((exp = expItem as IExpGenerateLines) != null)
            {
                return exp.GenerateLines(sources);
            }
            return null;
        }

        #region 临时结果缓存管理

        /// <summary>
        /// Item
        /// </summary>
        public List<IExpBase> ExpItems
        {
            get
            {
                // Analyze runs on every access, so each loop over ExpItems in this class rebuilds
                // the statement list.
                ExpStmList econdition;
                if ((econdition = Left as ExpStmList) != null)
                {
                    econdition.Analyze();
                    return econdition.Items;
                }
                return new List<IExpBase>() { Left };
            }
        }

        /// <summary>
        /// 强制输出的判断
        /// </summary>
        public override bool ForceOutput
        {
            get
            {
                // True when at least one statement forces output.
                return ExpItems.Any(t => t.ForceOutput);
            }
        }

        public Dictionary<string, IExpBase> TempResultCache
        {
            get
            {
                return _tempResultCache;
            }

            set
            {
                _tempResultCache = value;
            }
        }

        private IExpBase GetMidResultFormTree(string key)
        {
            // Returns null when the key is absent. Dictionary lookups throw on a null key, which
            // GetMidResult screens out first.
            if (TempResultCache.ContainsKey(key))
            {
                return TempResultCache[key];
            }
            return null;
        }

        /// <summary>
        /// 从缓存中读取数据
        /// </summary>
        /// <param name="dataKey"></param>
        /// <returns></returns>
        public bool GetMidResult(string dataKey, ref IExpBase exp)
        {
            // Null or empty keys never match, so statements without a key are always evaluated.
            if (string.IsNullOrEmpty(dataKey))
            {
                return false;
            }

            //优先查询自身的缓存的内容
            exp = GetMidResultFormTree(dataKey);
            if (exp != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 更新MidelResult
        /// </summary>
        /// <param name="dataKey"></param>
        /// <param name="dataCache"></param>
        public void UpdateMidResultCache(string dataKey, IExpBase dataCache)
        {
            if (string.IsNullOrEmpty(dataKey))
            {
                return;
            }

            // A later statement with the same key replaces the earlier entry, so lookups return
            // the most recently evaluated one.
            if (TempResultCache.ContainsKey(dataKey))
            {
                TempResultCache[dataKey] = dataCache;
            }
            else
            {
                TempResultCache.Add(dataKey, dataCache);
            }
        }

        /// <summary>
        /// 缓存清空动作
        /// </summary>
        public override void ResetCache()
        {
            // Clears the block's own cache first, then each statement's cache, then the base
            // state.
            TempResultCache?.Clear();
            ExpItems?.ForEach(t => t.ResetCache());
            base.ResetCache();
        }

        #endregion 临时结果缓存管理
    }
}
