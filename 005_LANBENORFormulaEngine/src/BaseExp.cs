/*
 * Provides the shared evaluation flow for formula expression nodes. Each node holds a left child,
 * a parser that stores intermediate results, drawing line settings, and a typed result TResults
 * alongside a StockItem list. BaseHandleData is the entry point: it records the source list and
 * returns early once the node is handled. It then reuses a cached node from the parser keyed by
 * ExpUniqueKey, or else lets AnalyzeArguments evaluate the children first and calls the node's own
 * HandleData. ResetCache and Dispose clear that state so a tree can be evaluated again or
 * released.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExp<T> : IExpBase, IExpBaseBrush, IDisposable, IHandleValueChange
    {
        #region Public Constructors

        public BaseExp(IExpBase left, FormulaParser parser)
        {
            Left = left;
            SetParser(parser);
        }

        #endregion

        #region IExpBase Members

        private IExpBase _left;
        public virtual IExpBase Left
        {
            get { return _left; }
            set { _left = value; }
        }
        /// <summary>
        /// Set by SetSourceData on every BaseHandleData call with non-empty input, and read by
        /// GenerateConstList and by subclasses that pass the same list on to their children.
        /// </summary>
        protected List<StockItem> _sourceBackup;
        protected int _sourceCount;

        /// <summary>
        /// FormulaParser里面存了中间的结果，如果同一个表达式进行多次计算，则中间过程不用重复计算，可以直接拿来用
        /// </summary>
        private FormulaParser _parser;

        public FormulaParser Parser => _parser;

        private void SetParser(FormulaParser parser)
        {
            _parser = parser;
        }

        public abstract string ExpName { get; }

        /// <summary>
        /// Set once a result exists, whether computed or taken from the cache. BaseHandleData then
        /// returns right after recording the sources, and ResetCache clears the flag so the next
        /// call recomputes.
        /// </summary>
        public bool IsHandled { get; set; }

        public virtual bool ForceOutput { get; set; }

        public EnumExpType ExpType { get; set; } = EnumExpType.Normal;

        #endregion

        #region IExpBaseResults<T> Members

        public T TResults { get; protected set; }

        public virtual List<StockItem> Results { get; set; }

        #endregion

        #region IExpBaseUniqueKey Members

        /// <summary>
        /// The name is followed by the argument content in parentheses, so ABS over a child keyed X
        /// gives ABS(X). The parser cache is keyed by this string, so nodes with equal keys share
        /// one cached result.
        /// </summary>
        public virtual string ExpUniqueKey => ExpName + @"(" + GetContent() + @")";

        public virtual string GetContent()
        {
            return Left?.GetContent();
        }

        #endregion

        #region IExpBaseAnalyze Members

        public virtual void AnalyzeArguments()
        {
        }

        #endregion

        #region IExpBaseResults Members

        public virtual Brush HardCodeBrush { get; set; }

        public virtual EnumHardCodeLineType HardCodeLineType { get; set; }

        /// <summary>
        /// -1 marks an unset width, and GetHardCodeLineInfo treats any value within 0.1 of -1 as
        /// unset.
        /// </summary>
        public virtual double HardCodeLineWidth { get; set; } = -1;

        #endregion

        public virtual void BaseHandleData(List<StockItem> sources)
        {
            BaseHandleData(sources, true);
        }

        public virtual void BaseHandleData(List<StockItem> sources, bool needUpdateCache)
        {
            // Null or empty input returns before anything is recorded, so the previous sources,
            // IsHandled and results stay as they were.
            if (sources == null || sources.Count == 0)
            {
                return;
            }
            // Sources are recorded before the IsHandled check, so GenerateConstList sees the
            // latest list even when the result is reused.
            SetSourceData(sources);
            if (IsHandled) return;
            IExpBase expBase = null;
            /*如果缓存中有数据，直接读取缓存中的数据出来，不用再进行计算*/
            if (Parser != null && Parser.GetMidResult(ExpUniqueKey, ref expBase))
            {
                // A cache hit skips AnalyzeArguments, so the child nodes are not evaluated at all;
                // the cached node's line settings and cloned results are copied into this node.
                SetResults(this, expBase);
                IsHandled = true;
                return;
            }
            // Children are evaluated first against the same source list, so HandleData can read
            // their Results.
            AnalyzeArguments();

            // Only nodes implementing IExpHandleData with this class's T compute here. The result
            // goes into TResults, which series subclasses expose as Results.
            if (this is IExpHandleData<T>)
            {
                var handleDataObject = this as IExpHandleData<T>;
                TResults = handleDataObject.HandleData(sources);
                IsHandled = true;
                if (needUpdateCache)
                    UpdateResultCache(ExpUniqueKey);
                return;
            }
            // K-line keywords and user expressions compute nothing; they become copies of the
            // source items tagged with the node's text.
            if (this.ExpType == EnumExpType.KLineKeyword || this.ExpType == EnumExpType.UserExp)
            {
                this.Results = CopySource2List(sources, ToString());
                return;
            }
            // Text and colour constants that a draw function takes as arguments: nothing to compute.
            if ((this as ValueString)?.IsDrawArgument == true)
            {
                return;
            }
            // Any other node reaching this point raises an error unless it is an identifier or a
            // statement. A leftover string literal adds its text to the message.
            if (!(this is ObjId) && !(this is ExpStatement))
            {
                if (this is ValueString)
                {
                    throw new Exception(FormulaConst.ExpCannotEndWithString + (this as ValueString)?.TextValue + FormulaConst.PleaseTryOtherDrawMethod);
                }
                else
                {
                    throw new Exception(FormulaConst.ExpCannotEndWithString);
                }
            }
        }

        /// <summary>
        /// Builds a new list of Clone results, each with its draw content set to expText. It
        /// returns null when IsNotNullAndEmpty is false.
        /// </summary>
        private List<StockItem> CopySource2List(List<StockItem> sourceData, string expText)
        {
            if (sourceData.IsNotNullAndEmpty())
            {
                List<StockItem> stockItems = new List<StockItem>();
                sourceData.ForEach(item =>
                {
                    var stockItem = item.Clone();
                    stockItem.FDrawContent = expText;
                    stockItems.Add(stockItem);
                });
                return stockItems;
            }
            return null;
        }

        #region Global Public Methods/Properties

        /// <summary>
        /// Update Result Cache
        /// </summary>
        /// <param name="expUniqueKey"></param>
        public virtual void UpdateResultCache(string expUniqueKey)
        {
            // The key is uppercased and checked against the K-line keyword list, so K-line
            // keywords are never cached. For other keys, this node itself is passed to the parser.
            if (!FormulaConst.KLineKeywords.Contains(expUniqueKey.ToUpper()))
                Parser?.UpdateMidResultCache(expUniqueKey, this);
        }

        /// <summary>
        ///  计算变化值
        /// </summary>
        /// <returns></returns>
        public virtual List<StockItem> UpdateValueChange()
        {
            // Each item's ValueChange becomes its Value minus the previous item's, and the first
            // item gets 0. Values 10, 12, 9 give 0, 2, -3. The list is updated in place and
            // returned.
            if (Results == null || Results.Count == 0) return Results;
            for (int i = 0; i < Results.Count; i++)
            {
                if (i <= 0)
                {
                    Results[i].ValueChange = 0;
                }
                else
                {
                    Results[i].ValueChange = Results[i].Value - Results[i - 1].Value;
                }
            }
            return Results;
        }

        public bool CheckDoubleError(double value)
        {
            // True for NaN and for either infinity, as left by division by zero or by math calls
            // outside their domain.
            return double.IsInfinity(value) || double.IsNaN(value);
        }

        /// <summary>
        /// 对象间的赋值
        /// </summary>
        /// <param name="targetExp">目标表达式</param>
        /// <param name="sourceExp">源表达式</param>
        public virtual void SetResults(IExpBase targetExp, IExpBase sourceExp)
        {
            if (targetExp == null)
            {
                targetExp = sourceExp;
                return;
            }

            // Line settings are copied before the results, so they carry over even when the source
            // holds no results.
            targetExp.HardCodeBrush = sourceExp.HardCodeBrush;
            targetExp.HardCodeLineType = sourceExp.HardCodeLineType;
            targetExp.HardCodeLineWidth = sourceExp.HardCodeLineWidth;
            List<StockItem> resultsWithSpan = null;
            List<bool?> boolResults = null;
            if (sourceExp != null && sourceExp.Results.IsNotNullAndEmpty())
            {
                resultsWithSpan = new List<StockItem>();
                // Bool results are copied only when the source has them and their count equals the
                // result count. Otherwise a target implementing IBoolResults gets null
                // BoolResults.
                if (sourceExp as IBoolResults != null && ((IBoolResults)sourceExp).BoolResults.IsNotNullAndEmpty() && sourceExp.Results.Count == ((IBoolResults)sourceExp).BoolResults.Count)
                {
                    boolResults = new List<bool?>();
                    for (var i = 0; i < sourceExp.Results.Count; i++)
                    {
                        resultsWithSpan.Add(sourceExp.Results[i].Clone());
                        boolResults.Add(((IBoolResults)sourceExp).BoolResults[i]);
                    }
                }
                else
                {
                    for (var i = 0; i < sourceExp.Results.Count; i++)
                    {
                        resultsWithSpan.Add(sourceExp.Results[i].Clone());
                    }
                }
            }

            targetExp.Results = resultsWithSpan;
            if (targetExp is IBoolResults)
            {
                ((IBoolResults)targetExp).BoolResults = boolResults;
            }
        }

        /// <summary>
        /// Makes one item per recorded source item, each started from that item through SetValue
        /// and then given constValue. Before any BaseHandleData call with data, _sourceCount is 0
        /// and the list is empty.
        /// </summary>
        public virtual List<StockItem> GenerateConstList(double constValue)
        {
            List<StockItem> stockItems = new List<StockItem>(_sourceCount);
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem stockItem = new StockItem();
                stockItem.SetValue(_sourceBackup[i]);
                stockItem.Value = constValue;
                stockItems.Add(stockItem);
            }
            return stockItems;
        }

        public virtual List<StockItem> GenerateConstList(string constString)
        {
            List<StockItem> stockItems = new List<StockItem>(_sourceCount);
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem stockItem = new StockItem();
                stockItem.SetValue(_sourceBackup[i]);
                stockItem.FDrawContent = constString;
                stockItems.Add(stockItem);
            }
            return stockItems;
        }

        public virtual void SetLineProperties(IExpBase expBase)
        {
            if (expBase != null)
            {
                HardCodeBrush = expBase.HardCodeBrush;
                HardCodeLineType = expBase.HardCodeLineType;
                HardCodeLineWidth = expBase.HardCodeLineWidth;
            }

        }

        #endregion

        #region Private Methods

        private void SetSourceData(List<StockItem> sources)
        {
            _sourceBackup = sources;
            if (_sourceBackup != null)
            {
                _sourceCount = _sourceBackup.Count;
            }
            else { _sourceCount = 0; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Results is cleared in place, so any other holder of that same list sees it emptied.
        /// </summary>
        public virtual void ResetCache()
        {
            // This drops only this node's reference to the caller's source list.
            _sourceBackup = null;
            _sourceCount = 0;
            IsHandled = false;
            TResults = default(T);
            Results?.Clear();
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Passing false means none of the reference clearing in Dispose(bool) runs from the
        /// finalizer.
        /// </summary>
        ~BaseExp()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool Disposed;

        /// <summary>
        /// Disposed is set only on the disposing path, so a second Dispose returns at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Disposed)
            {
                return;
            }
            if (disposing)
            {
                Left?.Dispose();
                _sourceBackup = null;
                TResults = default(T);
                Results = null;
                HardCodeBrush = null;
                HardCodeLineWidth = -1;
                Disposed = true;
            }
        }

        #endregion

        #region IExpHardCodeLine Members

        /// <summary>
        /// Returns null only when brush, line type and width are all unset. Otherwise a width still
        /// at -1 becomes thickness 1, and a set line type is cast to EnumFDrawType by numeric
        /// value. For example, no brush, type None and width 2 give an info with thickness 2.
        /// </summary>
        public virtual HardCodeLineInfo GetHardCodeLineInfo()
        {
            if (HardCodeBrush == null && HardCodeLineType == EnumHardCodeLineType.None && Math.Abs(HardCodeLineWidth - (-1)) < 0.1)
            {
                return null;
            }
            var info = new HardCodeLineInfo {HardCodeLineBrush = HardCodeBrush};
            if (Math.Abs(HardCodeLineWidth - (-1)) < 0.1)
            {
                info.HardCodeLineThick = 1;
            }
            else
            {
                info.HardCodeLineThick = HardCodeLineWidth;
            }
            if (HardCodeLineType != EnumHardCodeLineType.None)
            {
                info.HardCodeLineType = (EnumFDrawType)HardCodeLineType;
            }
            return info;
        }

        #endregion
    }
}
