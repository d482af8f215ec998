/*
 * Flags each input row as null-or-empty (true) or present (false). The rows checked are the
 * sources passed in, and Left only has to be non-null. Results runs parallel to the flags: an
 * empty row holds the value from FillEmptyItemValue_Ext, a present row holds null.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpISNULL : BaseExpUnaryBase<List<bool?>>, IExpHandleData<List<bool?>>, IBoolResults, IBoolValue, ICalcValue
    {
        public ExpISNULL(IExpBase left, FormulaParser parser) : base(left, parser)
        {
        }
        public override string ExpName => "ISNULL";
        public List<bool?> BoolResults { get => TResults; set { } }
        /// <summary>
        /// As a scalar, only the last row counts. Flags [true,false] give false, and no flags also
        /// give false.
        /// </summary>
        public bool BoolValue
        {
            get { if( TResults !=null && TResults.Count > 0)
                {
                    var tmp = TResults.LastOrDefault();
                    if (tmp != null && tmp == true)
                        return true;
                }
                return false;
            }
            set { }
        }
        public double CalcValue { get=> BoolValue ?1:0; set { } }

        public List<bool?> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }
            if (IsHandled)
                return TResults;
            if (Left.IsNull())
            {
                return null;
            }
            var boolBusiness = new List<bool?>();
            var assignValue = new List<StockItem>();

            // Sources [a, empty, b] give flags [false,true,false] and Results [null, filled,
            // null].
            sources.ForEach(item => 
            {
                if (item == null || item.IsEmptyItem)
                {
                    item = sources.FillEmptyItemValue_Ext(item);
                    boolBusiness.Add(true);
                    assignValue.Add(item);
                }
                else
                {
                    boolBusiness.Add(false);
                    assignValue.Add(null);
                }
            });
            Results = assignValue;
            return boolBusiness;
        }
    }
}
