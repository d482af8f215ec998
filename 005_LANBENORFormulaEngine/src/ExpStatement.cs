/*
 * Statement node whose output is its right-hand expression. AnalyzeArguments runs the left node
 * and then the right node on the backed-up source data, and HandleData then takes the right node's
 * results.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
namespace LANBENOR.FormulaEngine
{
    public class ExpStatement : BaseExpBinaryBase<List<StockItem>>, IExpHandleData<List<StockItem>>
    {
        public ExpStatement(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }

        public override string ExpName => string.Empty;

        public override string GetContent()
        {
            return Right.ExpUniqueKey;
        }

        public override void AnalyzeArguments()
        {
            Left?.BaseHandleData(_sourceBackup);
            Right?.BaseHandleData(_sourceBackup);
        }

        public List<StockItem> HandleData(List<StockItem> sources)
        {
            var list = new List<StockItem>();
            // A constant right node is expanded into one clone per source item, each carrying the
            // constant.
            var right = this.Right as ExpConst;
            if (right != null)
            {
                sources.ForEach(tItem =>
                                {
                                    var item = tItem.Clone();
                                    item.Value = right.CalcValue;
                                    list.Add(item);
                                });
            }
            else
            {
                // Otherwise the right node's Results list is returned as is, or null when there is
                // no right node.
                list = this.Right?.Results;
            }
            return list;
        }

        public override List<StockItem> Results { get => this.TResults; set => this.TResults = value; }
    }
}
