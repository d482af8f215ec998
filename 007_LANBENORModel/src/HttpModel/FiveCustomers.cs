/*
 * Holds one reporting entry: start and report dates, a combine type code, an item name, an amount,
 * a percent, a currency and a parameter name, plus a list of FiveCustomersDetailsItem rows. Each
 * value goes through a plain get/set property. amt and percent are nullable doubles, so null marks
 * a missing figure rather than zero.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class FiveCustomers
    {
        private string _startdate;
        private string _reportdate;
        private string _combinetypecode;
        private string _actualitem;
        /// <summary>
        /// amt is not derived from details. With two details of 30 and 20, amt still reads whatever
        /// was assigned, possibly null, not 50.
        /// </summary>
        private double? _amt;
        /// <summary>
        /// percent carries no unit and nothing here scales it, so 12.5 stays 12.5 whichever scale
        /// the source used.
        /// </summary>
        private double? _percent;
        private string _currency;
        private string _paramchname;
        /// <summary>
        /// details starts null and holds entries with the same actualitem, amt and percent shape as
        /// the top-level fields.
        /// </summary>
        private List<FiveCustomersDetailsItem> _details;
        public FiveCustomers()
        {
        }
        public string startdate
        {
            get
            {
                return this._startdate;
            }
            set
            {
                this._startdate = value;
            }
        }
        public string reportdate
        {
            get
            {
                return this._reportdate;
            }
            set
            {
                this._reportdate = value;
            }
        }
        public string combinetypecode
        {
            get
            {
                return this._combinetypecode;
            }
            set
            {
                this._combinetypecode = value;
            }
        }
        public string actualitem
        {
            get
            {
                return this._actualitem;
            }
            set
            {
                this._actualitem = value;
            }
        }
        public double? amt
        {
            get
            {
                return this._amt;
            }
            set
            {
                this._amt = value;
            }
        }
        public double? percent
        {
            get
            {
                return this._percent;
            }
            set
            {
                this._percent = value;
            }
        }
        public string currency
        {
            get
            {
                return this._currency;
            }
            set
            {
                this._currency = value;
            }
        }
        public string paramchname
        {
            get
            {
                return this._paramchname;
            }
            set
            {
                this._paramchname = value;
            }
        }
        public List<FiveCustomersDetailsItem> details
        {
            get
            {
                return this._details;
            }
            set
            {
                this._details = value;
            }
        }
    }
}
