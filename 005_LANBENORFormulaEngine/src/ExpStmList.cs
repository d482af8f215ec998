/*
 * Flattens a chain of nested statement lists into one ordered list of expressions. Analyze
 * recurses through any left or right child that is itself an ExpStmList and adds other children
 * directly, so ((a; b); c) gives a, b, c. ResetCache and Dispose then reach every flattened item
 * before handing over to the base class.
 */
using LANBENOR.Model;
using System.Collections.Generic;
namespace LANBENOR.FormulaEngine
{
    public class ExpStmList : ExpStatement, IExpList<ExpStmList>
    {
        public ExpStmList(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }

        public override string ExpName => string.Empty;

        /// <summary>
        /// Items is null until Analyze runs, and each later call replaces it with a new list.
        /// </summary>
        public List<IExpBase> Items { get; private set; }

        private void SetList(List<IExpBase> list)
        {
            this.Items = list;
        }

        public void Analyze()
        {
            // Starts a fresh list so that repeated calls do not duplicate items.
            this.SetList(new List<IExpBase>());
            var leftExp = this.Left as ExpStmList;
            if (leftExp != null)
            {
                this.Items.AddRange(this.Analyze(leftExp));
            }
            else
            {
                this.Items.Add(Left);
            }
            var rightExp = this.Right as ExpStmList;
            if (rightExp != null)
            {
                this.Items.AddRange(this.Analyze(rightExp));
            }
            else
            {
                this.Items.Add(Right);
            }
        }

        /// <summary>
        /// Flattens exp into a list of its own, leaving Items alone. The returned list is what the
        /// caller appends.
        /// </summary>
        public List<IExpBase> Analyze(ExpStmList exp)
        {
            var items = new List<IExpBase>();
            if (exp == null)
                return new List<IExpBase>();
            var leftExp = exp.Left as ExpStmList;
            if (leftExp != null)
            {
                items.AddRange(this.Analyze(leftExp));
            }
            else
            {
                items.Add(exp.Left);
            }
            var rightExp = exp.Right as ExpStmList;
            if (rightExp != null)
            {
                items.AddRange(this.Analyze(rightExp));
            }
            else
            {
                items.Add(exp.Right);
            }
            return items;
        }

        public override void ResetCache()
        {
            // Before Analyze has run, Items is null and only the base cache is reset.
            this.Items?.ForEach(t => t.ResetCache());
            base.ResetCache();
        }

        protected override void Dispose(bool disposing)
        {
            this.Items?.ForEach(t => t.Dispose());
            base.Dispose(disposing);
        }
    }
}
