using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Identifier expression(Including logical value, output text,...) class
    /// </summary>
    public class ObjId : ValueString, IBoolResults, ICalcValue, IBoolValue
    {
        /// <summary>
        /// Stands for a variable reference or a TRUE/FALSE literal, resolved in BaseHandleData.
        /// </summary>
        public ObjId(string value, FormulaParser parser)
            : base(value, parser)
        {
        }

        public override string ExpName
        {
            get
            {
                return "ID";
            }
        }
        #region IBoolResults Members
        private List<bool?> _boolResults;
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

        #endregion

        #region ICalcValue Members
        private double _calcValue;
        public double CalcValue
        {
            get
            {
                return _calcValue;
            }
            set
            {
                _calcValue = value;
            }
        }

        #endregion

        /// <summary>
        /// Used to store calculating value when expCalctype is Val
        /// </summary>
        public bool BoolValue { get; set; }

        /// <summary>
        /// A defined variable takes precedence over the literals, so a variable named TRUE shadows
        /// the boolean.
        /// </summary>
        public override void BaseHandleData(List<StockItem> sources)
        {
            IExpBase tempExp = this.Parser.GetVariableExp(TextValue);
            if (tempExp != null)
            {
                // A copy of the variable's results: resetting this node must not clear the variable's own line.
                this.Results = tempExp.Results == null ? null : new List<StockItem>(tempExp.Results);
                IBoolResults bRes = tempExp as IBoolResults;
                if (bRes != null)
                {
                    this.BoolResults = bRes.BoolResults;
                }
                ICalcValue cRes = tempExp as ICalcValue;
                if (cRes != null)
                {
                    this.CalcValue = cRes.CalcValue;
                }
            }
            else
            {
                // The literals match case-insensitively and set both the bool and the numeric form
                // (1 or 0). Any other unknown identifier leaves every value unchanged.
                if (TextValue.Equals("TRUE", StringComparison.OrdinalIgnoreCase))
                {
                    ExpType = EnumExpType.Bool;
                    BoolValue = true;
                    CalcValue = 1.0d;
                }
                else if (TextValue.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                {
                    ExpType = EnumExpType.Bool;
                    BoolValue = false;
                    CalcValue = 0.0d;
                }
            }
        }

        /// <summary>
        /// The results are handed on as they are (the line that outputs this id holds them), so a
        /// reset lets go of them instead of clearing them.
        /// </summary>
        public override void ResetCache()
        {
            Results = null;
            base.ResetCache();
        }
    }
}
