/*
 * Holds one breakdown line of a company's main business: a type name and code, revenue and profit
 * totals, per-unit figures, several percentages and a remark. Numeric values are Nullable<double>,
 * so an absent figure stays null rather than reading as 0. Each value has a private field and a
 * get/set property that stores and returns it as given, and nothing is computed from the others.
 */
using System;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// No invariant ties the numbers together: proportion is not checked to lie within any range,
    /// and totalProfit is not required to be smaller than totalRevenue.
    /// </summary>
    public class MainCompositionDto
    {
        /// <summary>
        /// 类型名称
        /// </summary>
        private string typeNameField;

        /// <summary>
        /// 类型编码
        /// </summary>
        private string typeCodeField;

        /// <summary>
        /// 主营构成占比%
        /// </summary>
        private Nullable<double> proportionField;

        /// <summary>
        /// 本期单位收入元
        /// </summary>
        private Nullable<double> singleIncomeField;

        /// <summary>
        /// 本期单位利润元
        /// </summary>
        private Nullable<double> singleProfitField;

        /// <summary>
        /// 本期营业收入元
        /// </summary>
        private Nullable<double> totalRevenueField;

        /// <summary>
        /// 本期利润占比%
        /// </summary>
        private Nullable<double> interestRateField;

        /// <summary>
        /// 本期利润占比%
        /// </summary>
        private Nullable<double> profitProportionField;

        /// <summary>
        /// 本期利润元
        /// </summary>
        private Nullable<double> totalProfitField;

        /// <summary>
        /// 备注
        /// </summary>
        private string remarkField;


        /// <summary>
        /// 类型名称
        /// </summary>
        public string typeName
        {
            get
            {
                return this.typeNameField;
            }
            set
            {
                this.typeNameField = value;
            }
        }

        /// <summary>
        /// 类型编码
        /// </summary>
        public string typeCode
        {
            get
            {
                return this.typeCodeField;
            }
            set
            {
                this.typeCodeField = value;
            }
        }

        /// <summary>
        /// 主营构成占比%
        /// </summary>
        public Nullable<double> proportion
        {
            // proportion is not derived from totalRevenue; a caller computing a line's share
            // itself, for example 30 of a total of 120 giving 25, must also handle a null or zero
            // total.
            get
            {
                return this.proportionField;
            }
            set
            {
                this.proportionField = value;
            }
        }

        /// <summary>
        /// 本期单位收入元
        /// </summary>
        public Nullable<double> singleIncome
        {
            // Per-unit and total figures are stored independently, and no quantity is held here,
            // so singleIncome cannot be checked against totalRevenue within this class.
            get
            {
                return this.singleIncomeField;
            }
            set
            {
                this.singleIncomeField = value;
            }
        }

        /// <summary>
        /// 本期单位利润元
        /// </summary>
        public Nullable<double> singleProfit
        {
            get
            {
                return this.singleProfitField;
            }
            set
            {
                this.singleProfitField = value;
            }
        }

        /// <summary>
        /// 本期营业收入元
        /// </summary>
        public Nullable<double> totalRevenue
        {
            get
            {
                return this.totalRevenueField;
            }
            set
            {
                this.totalRevenueField = value;
            }
        }

        /// <summary>
        /// 本期利润占比%
        /// </summary>
        public Nullable<double> interestRate
        {
            // interestRate and profitProportion carry the same description but are separate
            // fields; setting one never changes the other, so callers must know which one their
            // data fills.
            get
            {
                return this.interestRateField;
            }
            set
            {
                this.interestRateField = value;
            }
        }

        /// <summary>
        /// 本期利润占比%
        /// </summary>
        public Nullable<double> profitProportion
        {
            get
            {
                return this.profitProportionField;
            }
            set
            {
                this.profitProportionField = value;
            }
        }

        /// <summary>
        /// 本期利润元
        /// </summary>
        public Nullable<double> totalProfit
        {
            // A loss can appear as a negative value while null means no figure; C# lifted
            // operators make arithmetic on null yield null, so totalProfit + 5 is null when
            // totalProfit is null.
            get
            {
                return this.totalProfitField;
            }
            set
            {
                this.totalProfitField = value;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            // Free text, null when never set.
            get
            {
                return this.remarkField;
            }
            set
            {
                this.remarkField = value;
            }
        }
    }
}
