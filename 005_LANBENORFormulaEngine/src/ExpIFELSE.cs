/*
 * Evaluates an IFELSE whose branches may be statement blocks that write named columns. HandleData
 * returns the condition's per-row booleans, while the merged branch data goes to the parser's
 * mid-result cache. AnalyzeArguments evaluates the condition first, then the branches. A scalar
 * (Binary) condition runs only the chosen branch; a per-row condition runs both, reusing branch
 * expressions remembered in TempResultCache. HandleData then builds one IfDataHandler per column
 * key and merges true rows from Center with false rows from Right. GenerateLines drives
 * evaluation, derives per-row return flags, and emits one output line per handler.
 */
using LANBENOR.FormulaEngine;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpIFELSE : BaseExpTernaryBase<List<bool?>>, INeedReturn
    {
        /// <summary>
        /// Rebuilt on every HandleData run. Each entry pairs a column key with the expressions to
        /// merge and, once merged, its Result.
        /// </summary>
        List<IfDataHandler> ifdataHandler;
        /// <summary>
        /// Maps a column key to (true when cached from Center, false when from Right, the branch
        /// expression).
        /// </summary>
        public Dictionary<string, Tuple<bool, IExpBase>> TempResultCache { get; set; }
        /// <summary>
        /// Per-row flags from setIfElseNeedReturn: null where the condition was null, otherwise
        /// whether the branch taken for that row needs a return.
        /// </summary>
        private List<bool?> returnResults;
        public ExpIFELSE(IExpBase comparisonExp, IExpBase passExp, IExpBase noPassExp, FormulaParser parser) : base(comparisonExp, passExp, noPassExp, parser)
        {
            TempResultCache = new Dictionary<string, Tuple<bool, IExpBase>>();
        }
        public override string ExpName => "IFELSE";

        /// <summary>
        /// Output is forced when either branch forces it.
        /// </summary>
        public override bool ForceOutput => Center.ForceOutput||Right.ForceOutput;

        /// <summary>
        /// The condition is evaluated before any branch because its ExpType and values decide which
        /// branches run.
        /// </summary>
        public override void AnalyzeArguments()
        {
            Left?.BaseHandleData(_sourceBackup);
            if (Left == null)
                return;
            if (Left.ExpType == EnumExpType.Binary)
            {
                // Scalar condition: only the taken branch runs, and that branch's NeedReturn is
                // adopted.
                if (Left is IBoolValue leftValue && leftValue.BoolValue == true)
                {
                    Center?.BaseHandleData(_sourceBackup);
                    if (Center is INeedReturn)
                    {
                        NeedReturn = (Center as INeedReturn).NeedReturn;
                    }
                }
                else
                {
                    Right?.BaseHandleData(_sourceBackup);
                    if (Right is INeedReturn)
                    {
                        NeedReturn = (Right as INeedReturn).NeedReturn;
                    }
                }
            }
            else if (Left is IBoolResults)
            {
                IExpBase tmpexp = null;
                bool isHandled = false;
                bool r_isHandled = false;

                //check cache
                if (GetMidResult(Center.Left?.ToString(),true, ref tmpexp))
                {
                    SetResults(Center, tmpexp);
                    isHandled = true;
                }
                //not in cache,exculde ObjId(column),excute data job,cache result
                if (!isHandled)
                {
                    Center?.BaseHandleData(_sourceBackup, false);
                    // Only branches whose Left is a column (ObjId) are remembered, so HandleData
                    // later merges just those keys.
                    if (Center.Left is ObjId)
                    {
                        UpdateMidResultCache(Center.Left?.ToString(), new Tuple<bool, IExpBase>(true, Center));
                    }
                }
                if (Right != null)
                {
                    //check cache
                    if (GetMidResult(Right.Left?.ToString(),false, ref tmpexp))
                    {
                        SetResults(Right, tmpexp);
                        r_isHandled = true;
                    }
                    //not in cache,exculde ObjId(column),excute data job,cache result
                    if (!r_isHandled)
                    {
                        Right?.BaseHandleData(_sourceBackup, false);
                        if (Right.Left is ObjId)
                        {
                            UpdateMidResultCache(Right.Left?.ToString(), new Tuple<bool, IExpBase>(false, Right));
                        }
                    }
                }
            }
            else
            {
                Center?.BaseHandleData(_sourceBackup);
                Right?.BaseHandleData(_sourceBackup);
            }
        }
        public override List<bool?> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }
            if (IsHandled)
                return TResults;
            // Nothing can be merged without a condition, or if both branches are absent.
            if (Left == null || (Center == null && Right == null))
            {
                return null;
            }
            List<bool?> boolBusiness = null;
            if (Left is IBoolResults)
                boolBusiness = (Left as IBoolResults).BoolResults;
            ifdataHandler = new List<IfDataHandler>();
            // A scalar condition skips merging. The taken branch is published to the parser
            // directly and its Results become this expression's Results. The return value is
            // boolBusiness, which stays null unless Left also exposes BoolResults.
            if (Left.ExpType == EnumExpType.Binary)
            {
                if (Left is IBoolValue leftValue)
                {
                    if (leftValue.BoolValue == true)
                    {
                        Results = handlerDataCacheResults(Center, sources, true);
                    }
                    else
                    {
                        Results = handlerDataCacheResults(Right, sources, true);
                    }
                    return boolBusiness;
                }
            }
            //cache 
            foreach (var cache in TempResultCache)
            {
                IExpBase realCache = null;
                IfDataHandler handler = null;

                if (Parser != null && Parser.GetMidResult(cache.Key, ref realCache))
                {
                    if (cache.Value.Item1)
                    {
                        handler = new IfDataHandler(cache.Key, realCache, cache.Value.Item2, null);
                    }
                    else
                    {
                        handler = new IfDataHandler(cache.Key, realCache, null, cache.Value.Item2);
                    }
                }
                else
                {
                    if (cache.Value.Item1)
                    {
                        handler = new IfDataHandler(cache.Key, null, cache.Value.Item2, null);                                           
                    }
                    else
                    {
                        handler = new IfDataHandler(cache.Key, null, null, cache.Value.Item2);
                    }
                }
                ifdataHandler.Add(handler);
            }
            //ExpBlockStm ,merge data
            if (Center is ExpBlockStm centerBlock)
            {
                foreach (var cache in centerBlock.TempResultCache)
                {
                    var theValue = ifdataHandler.FirstOrDefault(x => x.Key == cache.Key);
                    if (theValue == null)
                    {
                        IfDataHandler handler = new IfDataHandler(cache.Key, null, cache.Value, null);

                        IExpBase originalSource = null;
                        if (Parser != null && Parser.GetMidResult(cache.Key, ref originalSource))
                        {
                            handler.OriginalSource = originalSource;
                        }
                        ifdataHandler.Add(handler);
                    }
                    else
                    {
                        theValue.Center = cache.Value;
                    }
                }
            }
            //IFELSE,excute data job
            else if (Center is ExpIFELSE)
            {
                Center?.BaseHandleData(sources);
            }
            //ExpBlockStm ,merge data
            if (Right is ExpBlockStm rightBlock)
            {
                foreach (var cache in rightBlock.TempResultCache)
                {
                    var theValue = ifdataHandler.FirstOrDefault(x => x.Key == cache.Key);
                    if (theValue == null)
                    {
                        IfDataHandler handler = new IfDataHandler(cache.Key, null, null, cache.Value);

                        IExpBase originalSource = null;
                        if (Parser != null && Parser.GetMidResult(cache.Key, ref originalSource))
                        {
                            handler.OriginalSource = originalSource;
                        }
                        ifdataHandler.Add(handler);
                    }
                    else
                    {
                        theValue.Right = cache.Value;
                    }
                }
            }
            //IFELSE,excute data job
            else if (Right is ExpIFELSE)
            {
                Right?.BaseHandleData(sources);
            }
            // Rows are based on the column's existing values when an OriginalSource exists
            // (needUpdate), otherwise on the input sources. The merged list is written to
            // OriginalSource, otherwise to Center, otherwise to Right.
            foreach (var oneHandler in ifdataHandler)
            {
                IExpBase realExp = null;
                List<StockItem> tmp_result = new List<StockItem>();
                List<StockItem> originalSource = new List<StockItem>();
            bool needUpdate=false;
                if (!ExpBaseExtesion.IsNull(oneHandler.OriginalSource))
                {
                    realExp = oneHandler.OriginalSource;
                    originalSource = oneHandler.OriginalSource.Results;
                    needUpdate = true;
                }
                else
                {
                    originalSource = sources;
                }
                if (realExp == null && oneHandler.Center != null)
                {
                    realExp = oneHandler.Center;
                }
                if (realExp == null && oneHandler.Right != null)
                {
                    realExp = oneHandler.Right;
                }

                // Each condition is unboxed, so boolBusiness must have a non-null entry for every
                // one of sources.Count rows, and the base list must be at least that long. With
                // conditions [true,false], Center [10,11], Right [20,21] and an existing column
                // [1,2], the column becomes [10,21].
                for (var i = 0; i < sources.Count; ++i)
                {
                    StockItem item = originalSource[i].Clone();
                    if ((bool)boolBusiness[i])
                    {

                        // With no branch on this side, a new column gets an empty row. An existing
                        // column keeps its old value visible.
                        if (oneHandler.Center.IsNull())
                        {
                            if (!needUpdate)
                                item.IsEmptyItem = true;
                        }
                        else
                        {
                            // A scalar branch fills the row with its single value and marks it
                            // non-empty.
                            if (oneHandler.Center.ExpType == EnumExpType.Binary && oneHandler.Center is ICalcValue calc)
                            {
                                item.Value = calc.CalcValue;
                                item.IsEmptyItem = false;
                            }
                            else
                            {
                                item.Value = oneHandler.Center.Results[i].Value;
                                item.IsEmptyItem = oneHandler.Center.Results[i].IsEmptyItem;
                            }
                        }

                    }
                    else
                    {
                        if (oneHandler.Right.IsNull())
                        {
                            if (!needUpdate)
                                item.IsEmptyItem = true;
                        }
                        else
                        {
                            if (oneHandler.Right.ExpType == EnumExpType.Binary && oneHandler.Right is ICalcValue rightCalc)
                            {
                                item.Value = rightCalc.CalcValue;
                                item.IsEmptyItem = false;
                            }
                            else
                            {
                                item.Value = oneHandler.Right.Results[i].Value;
                                item.IsEmptyItem = oneHandler.Right.Results[i].IsEmptyItem;
                            }
                        }
                    }
                    tmp_result.Add(item);
                }
                // Publishing under the handler's key lets later statements that read this column
                // see the merged series.
                if (realExp != null)
                {
                    realExp.Results = tmp_result;
                    oneHandler.Result = realExp;
                    Parser.UpdateMidResultCache(oneHandler.Key, realExp);
                }
            }
            return boolBusiness;
        }
        /// <summary>
        /// Used only on the scalar-condition path. A block publishes every column it wrote, a
        /// nested IFELSE is just evaluated, and any other branch is published under the text of its
        /// Left. Each published entry is recorded as a handler with its Result already set, so
        /// GenerateLines can output it. Returns the branch's Results, or null when the branch is
        /// null.
        /// </summary>
        private List<StockItem> handlerDataCacheResults(IExpBase temp, List<StockItem> sources, bool isCenter)
        {
            IfDataHandler singleTemp = null;
            if (temp is ExpBlockStm block)
            {
                foreach (var cache in block.TempResultCache)
                {
                    Parser.UpdateMidResultCache(cache.Key, cache.Value);
                    if (isCenter)
                    {
                        singleTemp = new IfDataHandler(cache.Key, null, cache.Value, null);
                        singleTemp.Result = cache.Value;

                    }
                    else
                    {
                        singleTemp = new IfDataHandler(cache.Key, null, null, cache.Value);
                        singleTemp.Result = cache.Value;

                    }
                    ifdataHandler.Add(singleTemp);
                }
            }
            //IFELSE,excute data job
            else if (temp is ExpIFELSE ifelse)
            {
                ifelse.BaseHandleData(sources);
            }
            else if (temp != null)
            {
                Parser.UpdateMidResultCache(temp.Left?.ToString(), temp);
                if (isCenter)
                {
                    singleTemp = new IfDataHandler(temp.Left?.ToString(), null, temp, null);
                    singleTemp.Result = temp;
                }
                else
                {
                    singleTemp = new IfDataHandler(temp.Left?.ToString(), null, null, temp);
                    singleTemp.Result = temp;
                }
                ifdataHandler.Add(singleTemp);
            }
            return temp?.Results;
        }
        /// <summary>
        /// Empty input yields null. Otherwise the list holds one line per handler, and is empty
        /// when no handler was built.
        /// </summary>
        public List<OutputLine> GenerateLines(List<StockItem> sources)
        {
            if (sources == null||sources.Count==0)
                return null;
            BaseHandleData(sources);
            // Runs after BaseHandleData because the flags are derived from TResults, which must be
            // non-null here.
            setIfElseNeedReturn();
            var list = new List<OutputLine>();
            if (ifdataHandler.IsNotNullAndEmpty())
                ifdataHandler.ForEach(x =>
                {
                    OutputLine ol = new OutputLine()
                    {
                        Name = "IFELSE()",
                        Results = x.Result.Results
                    };
                    list.Add(ol);
                });
            return list;
        }
        /// <summary>
        /// NeedReturn is true when either block branch needs a return. With TResults
        /// [true,false,null], a Center block needing return and a Right block not needing it, the
        /// flags become [true,false,null].
        /// </summary>
        private void setIfElseNeedReturn()
        {
            bool centerReturn = false;
            bool rightReturn = false;
            if (Center is ExpBlockStm exp1)
                centerReturn = exp1.NeedReturn;
            if (Right is ExpBlockStm exp2)
                rightReturn = exp2.NeedReturn;
            NeedReturn = centerReturn || rightReturn;
            List<bool?> replace = new List<bool?>();
            foreach (var oneResult in TResults)
            {
                if (oneResult == null)
                {
                    replace.Add(oneResult);
                    continue;
                }
                if (oneResult == true)
                {
                    if (centerReturn)
                    {
                        replace.Add(true);
                    }
                    else
                    {
                        replace.Add(false);
                    }
                }
                else
                {
                    if (rightReturn)
                    {
                        replace.Add(true);
                    }
                    else
                    {
                        replace.Add(false);
                    }
                }
            }
            setReturnData(replace);
        }
        public List<bool?> ReturnResults => returnResults;
        private void setReturnData(List<bool?> replace)
        {
            returnResults = replace;
        }
        #region IFELSE--cache middle result
        /// <summary>
        /// get cache
        /// </summary>
        private Tuple<bool, IExpBase> getMidResult(string dataKey)
        {
            if (string.IsNullOrEmpty(dataKey))
            {
                return null;
            }
            // A null or empty key, or a key never stored, yields null.
            if (TempResultCache.ContainsKey(dataKey))
            {
                return TempResultCache[dataKey];
            }
            return null;
        }
        /// <summary>
        /// get cache
        /// </summary>
        public bool GetMidResult(string dataKey, bool isCenter, ref IExpBase exp)
        {
            var cache = getMidResult(dataKey);
            if (cache != null && cache.Item1 == isCenter)
            {
                exp = cache.Item2;
                return true;
            }
            return false;
        }
        /// <summary>
        /// update cache
        /// </summary>
        public void UpdateMidResultCache(string dataKey, Tuple<bool, IExpBase> dataCache)
        {
            // A repeated key replaces the earlier entry, so the latest branch wins.
            if (TempResultCache.ContainsKey(dataKey))
            {
                TempResultCache[dataKey] = dataCache;
                return;
            }
            TempResultCache.Add(dataKey, dataCache);
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            TempResultCache?.Clear();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Clears everything derived from a previous run so the next evaluation starts afresh.
        /// </summary>
        public override void ResetCache()
        {
            TempResultCache?.Clear();
            ifdataHandler?.Clear();
            this.ReturnResults?.Clear();
            base.ResetCache();
        }
    }
}
