/*
 * Represents an output statement, an optional name joined to a right-hand expression, and turns it
 * into chart lines. The constructor copies ExpType, ForceOutput and line settings from the right
 * side. Without a mask, BaseHandleData reuses a cached named result, clones an ExpKLineKeyword's
 * items or evaluates Right directly; with a condition mask it merges left or right values bar by
 * bar. GenerateLines runs that evaluation, caches, applies empty flags and then picks a line shape
 * from ExpType. UpdateEmptyStatus must run before GenerateLines for its flags to apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpOutput : ExpStatement, IExpGenerateLines, IExpUpdateEmpty, IBoolResults, ICalcValue
    {
        /// <summary>
        /// Per-bar flags stored by UpdateEmptyStatus; UpdateEmpty copies them onto Results and
        /// treats null as empty.
        /// </summary>
        private List<bool?> _emptyStatus;
        private List<bool?> _boolResults;
        /// <summary>
        /// When true and Right has no hard-coded line type, the default line changes from
        /// YellowLine to RedLine.
        /// </summary>
        private bool _hasAnyReturn;

        public ExpOutput(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            // 输出也要继承其子节点的类型
            ExpType = right.ExpType;
            ForceOutput = right.ForceOutput;//改变最终输出线条样式
            SetLineProperties(right);
        }

        public override string ExpName { get { return string.Empty; } }

        /// <summary>
        /// Condition mask with one entry per bar: true, false, or null for an undecided bar. A
        /// non-empty mask sends the unmasked BaseHandleData down the conditional path.
        /// </summary>
        public List<bool?> BoolResults
        {
            get { return _boolResults; }
            set { _boolResults = value; }
        }

        /// <summary>
        /// True takes the right value where the mask is true; false takes it where the mask is
        /// false.
        /// </summary>
        private bool _passResult = true;
        public bool IsPassResult {
            get { return _passResult; }
            set { _passResult = value; }
        }

        public override string GetContent()
        {
            // A null Left still yields a key, because concatenating null adds nothing: right key K
            // gives ":K", and left key N gives "N:K".
            var left = Left == null ? null : Left.ExpUniqueKey;
            return left + ":" + Right.ExpUniqueKey;
        }

        public override string ExpUniqueKey
        {
            // The masked path uses this key both for its GetMidResult lookup and for
            // UpdateResultCache.
            get { return GetContent() ?? string.Empty; }
        }

        public override void BaseHandleData(List<StockItem> sources)
        {
            // A stored non-empty mask replays the conditional path with the stored pass mode.
            if (BoolResults.IsNotNullAndEmpty())
            {
                BaseHandleData(sources, BoolResults, IsPassResult);
            }
            else
            {
                // 专门处理 INBLOCK 函数
                var kl = Right as ExpKLineKeyword;
                if (kl != null)
                {
                    // Results becomes a new list holding Clone() of each keyword item, and stays
                    // empty when the keyword produced none; nothing after this runs.
                    Results = new List<StockItem>();
                    kl.BaseHandleData(sources);
                    if (!kl.Results.IsNull())
                    {
                        kl.Results.ForEach(item => Results.Add(item.Clone()));
                    }
                    return;
                }

                // A named output whose name already has a mid result reuses that node's Results
                // and mask. It returns only when those Results are non-empty; otherwise Right is
                // evaluated and overwrites them.
                if (Left is ObjId)
                {
                    var objId = Left as ObjId;
                    IExpBase findItem = null;
                    if (Parser.GetMidResult(objId.TextValue, ref findItem))
                    {
                        Results = findItem.Results;
                        var boolResult = findItem as IBoolResults;
                        if (boolResult != null)
                        {
                            BoolResults = boolResult.BoolResults;
                        }
                        if (Results.IsNotNullAndEmpty())
                        {
                            return;
                        }
                    }
                }

                // Results and BoolResults become the same list objects as Right's, so later edits
                // to their items, such as UpdateEmpty, also show in Right. CalcValue is copied
                // only when Right exposes one.
                Right.BaseHandleData(sources);
                Results = Right.Results;
                var boolResults = Right as IBoolResults;
                if (boolResults != null)
                {
                    BoolResults = boolResults.BoolResults;
                }
                var cv = Right as ICalcValue;
                if (cv != null)
                {
                    CalcValue = cv.CalcValue;
                }
            }
        }

        /// <summary>
        /// 条件语句
        /// </summary>
        /// <param name="sources"></param>
        /// <param name="boolResults"></param>
        public void BaseHandleData(List<StockItem> sources, List<bool?> boolResults, bool passBlock = true)
        {
            // Stores the mask and pass mode before any early exit, so later unmasked calls reuse
            // them even when this call returns at once. Empty sources, an already handled node or
            // a cache hit under ExpUniqueKey end the call; a cache hit fills results through
            // SetResults and marks the node handled.
            BoolResults = boolResults;
            IsPassResult = passBlock;
            if (sources == null || sources.Count == 0)
            {
                return;
            }

            if (IsHandled)
            {
                return;
            }

            IExpBase findItem = null;
            if (Parser != null && Parser.GetMidResult(ExpUniqueKey, ref findItem))
            {
                SetResults(this, findItem);
                IsHandled = true;
                return;
            }

            List<StockItem> rightResults = new List<StockItem>();
            // Keyword items are cloned into a new list; any other right side is evaluated and its
            // list is used as is.
            var kl = Right as ExpKLineKeyword;
            if (kl != null)
            {
                kl.BaseHandleData(sources);
                if (!kl.Results.IsNull())
                {
                    kl.Results.ForEach(item => rightResults.Add(item.Clone()));
                }
            }
            else
            {
                Right.BaseHandleData(sources);
                rightResults = Right.Results;
            }

            List<StockItem> leftResults = null;
            // Any exception while evaluating Left is swallowed. That, like empty Left results,
            // leaves leftResults null and sends the merge to the right-based branch.
            try
            {
                Left?.BaseHandleData(sources);
                if (Left != null && Left.Results.IsNotNullAndEmpty())
                {
                    leftResults = Left.Results;
                }
            }
            catch
            {
                //ignore
            }

            if (boolResults.IsNull())
            {
                Results = rightResults;
            }
            else
            {
                List<StockItem> results = new List<StockItem>();
                List<StockItem> constStocks = sources;
                bool? currentStatus;

                // Left-based merge: a bar with a null mask is flagged empty, and a bar whose mask
                // equals the pass mode takes the right value. Other bars keep the left clone and
                // are not flagged. For example, with passBlock true and mask [true, false, null],
                // bar 0 gets right's value, bar 1 stays as left's clone and bar 2 is empty. The
                // loop runs sources.Count times, so the left, mask and right lists must be at
                // least that long.
                if (leftResults.IsNotNullAndEmpty())
                {
                    constStocks = leftResults;
                    for (int i = 0; i < sources.Count; i++)
                    {
                        var leftConstStock = constStocks[i];

                        currentStatus = null;
                        StockItem copyItem = leftConstStock.Clone(currentStatus);

                        currentStatus = boolResults[i];
                        if (!currentStatus.HasValue)
                        {
                            copyItem.IsEmptyItem = true;
                        }
                        else
                        {
                            if (passBlock)
                            {
                                if (boolResults[i].Value)
                                {
                                    copyItem.Value = rightResults[i].Value;
                                }
                            }
                            else
                            {
                                if (!boolResults[i].Value)
                                {
                                    copyItem.Value = rightResults[i].Value;
                                }
                            }
                        }

                        results.Add(copyItem);
                    }
                }
                else if (rightResults.IsNotNullAndEmpty())
                {
                    constStocks = rightResults;
                    for (int i = 0; i < sources.Count; i++)
                    {
                        var rightStock = constStocks[i];

                        currentStatus = null;
                        StockItem copyItem = rightStock.Clone(currentStatus);

                        currentStatus = boolResults[i];
                        if (!currentStatus.HasValue)
                        {
                            copyItem.IsEmptyItem = true;
                        }
                        else
                        {
                            if (passBlock)
                            {
                                if (boolResults[i].Value)
                                {

                                    copyItem.Value = rightResults[i].Value;
                                    copyItem.IsEmptyItem = rightResults[i].IsEmptyItem;
                                }
                                else
                                {
                                    copyItem.IsEmptyItem = true;
                                }
                            }
                            else
                            {
                                if (!boolResults[i].Value)
                                {
                                    copyItem.Value = rightResults[i].Value;
                                    copyItem.IsEmptyItem = rightResults[i].IsEmptyItem;
                                } else
                                {
                                    copyItem.IsEmptyItem = true;
                                }
                            }
                        }

                        results.Add(copyItem);
                    }
                }

                // When neither side has items, Results ends up as an empty list.
                Results = results;
            }

            // OutPut 自身是否缓存对象不影响结果
            UpdateResultCache(ExpUniqueKey);
            // 嵌套条件语句时，逗号前面的条件语句中，需要缓存节点对应在结果集中的数据

            ValueString valueStr = Left as ValueString;
            if (valueStr != null)
            {
                UpdateResultCache(valueStr.GetContent());
            }
        }

        /// <summary>
        /// Forwards to Right when it implements IHandleValueChange, and returns null otherwise.
        /// </summary>
        public override List<StockItem> UpdateValueChange()
        {
            var updateValue = Right as IHandleValueChange;
            if (updateValue != null)
            {
                return updateValue.UpdateValueChange();
            }
            return null;
        }

        public void UpdateId(IExpBase exp)
        {
            // Only an ObjId replaces Left; any other expression, or null, is ignored.
            var objId = exp as ObjId;
            if (objId != null)
            {
                Left = objId;
            }
        }

        #region IExpHandleData<List<StockItem>> 成员

        public override List<StockItem> Results
        {
            get { return TResults; }
            set { TResults = value; }
        }

        #endregion

        #region IExpGenerateLines 成员

        /// <summary>
        /// 生成图表
        /// </summary>
        /// <returns></returns>
        public List<ChartLine> GenerateLines(List<StockItem> sources)
        {
            // Returns null for null sources. The steps run in a fixed order: evaluate, cache under
            // Left's text, run UpdateValueChange (its list is not used), then apply empty flags.
            // The line name comes from Left, or from the parser's IndexInfo.IndexName for an
            // unnamed output.
            if (sources == null)
            {
                return null;
            }
            // 先处理一遍原始数据，部分数据可能是含有数值类型的，也可能是ExpOutput，需要执行赋值处理
            BaseHandleData(sources);

            // 专门处理 inblockname 函数
            if (Left != null)
            {
                UpdateResultCache(Left.ToString());
            }

            UpdateValueChange();

            // Must follow BaseHandleData, because it writes flags onto the items of the evaluated
            // Results.
            UpdateEmpty();

            string lineName = string.Empty;
            if (Left == null)
            {
                lineName = (Parser.IndexInfo).IndexName;
            }
            else
            {
                lineName = Left.ToString();
            }

            // 画线;
            if (ExpType == EnumExpType.Draw)
            {
                // Draw produces a line only when Right implements IExpFDraw; otherwise control
                // falls through to the checks below. The line is flagged IsFDraw and its title is
                // hidden.
                var drawLine = Right as IExpFDraw;
                if (drawLine != null)
                {
                    var result = drawLine.GenerateChartLine();
                    result.LineName = lineName;
                    result.IsFDraw = true;
                    result.TitleVisible = false;
                    return new List<ChartLine>() { result };
                }
            }

            // 画线率;
            if (ExpType == EnumExpType.DrawPct && Results.IsNotNullAndEmpty())
            {
                // DrawPct wraps Results in a DrawPartLine with fixed P1, P2 and P3 parameters, and
                // stores a clone of Results as BaseData.
                var line = new ChartLine()
                {
                    LineName = lineName,
                    LineType = EnumFDrawType.DrawPartLine,
                    StockItems = Results,
                    TitleVisible = true
                };
                var pcts = new Dictionary<EnumFDrawParameter, object>()
                {
                    {EnumFDrawParameter.P1, 0.5},
                    {EnumFDrawParameter.P2, 0.5},
                    {EnumFDrawParameter.P3, 0}
                };
                var results = Results.Clone();
                line.FDrawExtraData = new Dictionary<string, List<StockItem>>();
                line.FDrawExtraData.Add("BaseData", results);
                line.FDrawParameters = pcts;
                return new List<ChartLine>() { line };
            }

            // Any non-null Results, or a Number type, gives a YellowLine. Because this runs before
            // the ConstantValue check, that branch is reached only when Results is null. A Number
            // with null Results gives a line with null StockItems.
            if (ExpType == EnumExpType.Number || !Results.IsNull())
            {
                var line = new ChartLine()
                {
                    LineName = lineName,
                    LineType = EnumFDrawType.YellowLine,
                    StockItems = Results,
                    TitleVisible = true
                };

                if (HasAnyReturn && (Right.HardCodeLineType == EnumHardCodeLineType.None))
                {
                    line.LineType = EnumFDrawType.RedLine;
                }

                return new List<ChartLine>() { line };
            }

            if (ExpType == EnumExpType.ConstantValue)
            {
                // Each source bar is cloned and given Right's CalcValue, or 0 when Right exposes
                // none; e.g. 3 bars with CalcValue 5 give three items of value 5. TitleVisible is
                // left at its default.
                var calcValue = 0.0;
                var calcValueObj = Right as ICalcValue;
                if (calcValueObj != null)
                {
                    calcValue = calcValueObj.CalcValue;
                }

                var results = new List<StockItem>(sources.Count);
                sources.ForEach(item =>
                {
                    var copyItem = item.Clone();
                    copyItem.Value = calcValue;
                    results.Add(copyItem);
                });

                var line = new ChartLine()
                {
                    LineType = EnumFDrawType.YellowLine,
                    LineName = lineName,
                    StockItems = results,
                };

                return new List<ChartLine>() { line };
            }
            return null;
        }

        public override HardCodeLineInfo GetHardCodeLineInfo()
        {
            // With no brush, line type or width set and ForceOutput on, a Number gets a white
            // YellowLine of thickness 1 and an RGbar gets null; other types fall through.
            if (HardCodeBrush == null
                && HardCodeLineType == EnumHardCodeLineType.None
                && HardCodeLineWidth == -1 && ForceOutput)
            {
                // Bar类型 和 红绿柱类型
                if (ExpType == EnumExpType.Number)
                {
                    return new HardCodeLineInfo()
                    {
                        HardCodeLineBrush = System.Windows.Media.Brushes.White,
                        HardCodeLineThick = 1,
                        HardCodeLineType = EnumFDrawType.YellowLine,
                    };
                }
                if (ExpType == EnumExpType.RGbar)
                {
                    return null;
                }
            }

            HardCodeLineInfo hardCodeInfo = new HardCodeLineInfo()
            {
                HardCodeLineBrush = HardCodeBrush
            };

            // A width of -1 means unset and becomes 1; any other width is used as given.
            if (HardCodeLineWidth == -1)
            {
                hardCodeInfo.HardCodeLineThick = 1;
            }
            else
            {
                hardCodeInfo.HardCodeLineThick = HardCodeLineWidth;
            }

            if (HardCodeLineType != EnumHardCodeLineType.None)
            {
                // The hard-coded type is cast straight to EnumFDrawType, relying on matching
                // underlying values; None keeps the default type.
                hardCodeInfo.HardCodeLineType = (EnumFDrawType)HardCodeLineType;
            }

            return hardCodeInfo;
        }

        #endregion

        #region IExpUpdateEmpty 成员

        public List<bool?> EmptyStatus
        {
            get { return _emptyStatus; }
            set { _emptyStatus = value; }
        }

        public bool HasAnyReturn
        {
            get { return _hasAnyReturn; }
            set { _hasAnyReturn = value; }
        }

        #endregion

        public double CalcValue { get; set; }

        private void UpdateEmpty()
        {
            // Returns when either list is null. Otherwise it indexes EmptyStatus by each Results
            // index, so EmptyStatus must be at least as long; a null flag counts as empty.
            if (EmptyStatus == null || Results == null)
            {
                return;
            }

            for (int i = 0; i < Results.Count; i++)
            {
                Results[i].IsEmptyItem = EmptyStatus[i] != null ? EmptyStatus[i].Value : true;
            }
        }

        public void UpdateEmptyStatus(List<bool?> sources, bool hasAnyReturn = false)
        {
            // Only stores the flags; they take effect at the next GenerateLines, through
            // UpdateEmpty.
            EmptyStatus = sources;
            HasAnyReturn = hasAnyReturn;
        }

        public override void ResetCache()
        {
            // Clears the mask list in place, so a later unmasked call evaluates without a
            // condition. Because that list may be Right's own, Right's mask is emptied too.
            BoolResults?.Clear();
            base.ResetCache();
        }
    }
}
