/*
 * Collects a function call's arguments in a keyed list and flattens nested argument lists into one
 * ordered sequence. InsertArgument keys each argument by its insertion order. Call Analyze before
 * using Count or the indexer, because both read the flattened list that Analyze builds. GetContent
 * joins the arguments' unique keys with commas.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpArguList : BaseExp<List<StockItem>>
    {
        private Dictionary<int, IExpBase> _parameters;
        /// <summary>
        /// Holds the flattened arguments. It starts empty, so Count is 0 and the indexer has
        /// nothing to return until Analyze runs.
        /// </summary>
        private List<IExpBase> _argumentList = new List<IExpBase>();

        public ExpArguList(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            Parameters = new Dictionary<int, IExpBase>();
        }

        public Dictionary<int, IExpBase> Parameters
        {
            get
            {
                return _parameters;
            }

            private set
            {
                _parameters = value;
            }
        }

        public override string ExpName
        {
            get
            {
                return "参数列表";
            }
        }

        public int Count
        {
            get
            {
                return _argumentList.Count;
            }
        }

        public IExpBase this[int index]
        {
            get
            {
                return _argumentList?[index];
            }
        }

        public void Analyze()
        {
            // The list is rebuilt from scratch on each call, so calling Analyze again does not
            // duplicate entries.
            _argumentList = new List<IExpBase>();
            foreach (var item in Parameters)
            {
                ExpArguList expArguList;
                // A nested ExpArguList is expanded in place, so a list holding a, then a list of b
                // and c, flattens to a, b, c.
                if ((expArguList = item.Value as ExpArguList) != null)
                {
                    _argumentList.AddRange(AnalyzeLinkedList(expArguList));
                    continue;
                }
                else
                {
                    _argumentList.Add(item.Value);
                }
            }
        }

        /// <summary>
        /// Recursion expands nesting to any depth. A null list yields an empty sequence.
        /// </summary>
        private IEnumerable<IExpBase> AnalyzeLinkedList(ExpArguList expArguList)
        {
            if (expArguList == null)
            {
                return new List<IExpBase>();
            }

            var exps = new List<IExpBase>();
            foreach (var item in expArguList.Parameters)
            {
                ExpArguList e;
                if ((e = item.Value as ExpArguList) != null)
                {
                    exps.AddRange(AnalyzeLinkedList(e));
                    continue;
                }
                else
                {
                    exps.Add(item.Value);
                }
            }
            return exps;
        }

        public void InsertArgument(IExpBase item)
        {
            // The key is the current count, so keys run 0, 1, 2 in insertion order. GetContent
            // relies on this when it reads Parameters[i] for i from 0 to Count-1.
            var key = Parameters.Count;
            Parameters.Add(key, item);
        }

        public override string GetContent()
        {
            string content = string.Empty;
            // For three arguments with keys A, B and C the result is "A,B,C", with no trailing
            // comma. No arguments gives an empty string.
            for (int i = 0; i < Parameters.Count; i++)
            {
                content += Parameters[i].ExpUniqueKey;
                if (i < Parameters.Count - 1)
                {
                    content += ",";
                }

            }
            return content;
        }
    }
}
