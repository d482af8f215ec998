/*
 * Defines the contract every formula expression node meets: a left operand, its owning parser,
 * output and handled flags, an expression type, a StockItem result list and a unique key, plus
 * methods to compute results from sources (optionally updating a cache), analyze arguments, build
 * constant lists and reset caches.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpBase: IExpBaseBrush, IDisposable
    {
        IExpBase Left { get; }

        FormulaParser Parser { get; }

        bool ForceOutput { get; }

        bool IsHandled { get; }

        EnumExpType ExpType { get; }

        List<StockItem> Results { get; set; }

        string ExpUniqueKey { get; }

        void BaseHandleData(List<StockItem> sources);

        void BaseHandleData(List<StockItem> sources, bool needUpdateCache);

        void AnalyzeArguments();

        string GetContent();

        void SetResults(IExpBase targetExp, IExpBase sourceExp);

        List<StockItem> GenerateConstList(double constValue);

        List<StockItem> GenerateConstList(string constString);

        List<StockItem> UpdateValueChange();

        void UpdateResultCache(string expUniqueKey);

        void ResetCache();
    }
}
