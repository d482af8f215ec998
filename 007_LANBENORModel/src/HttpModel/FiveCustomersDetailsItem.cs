/*
 * Holds one breakdown row with an item name, an amount and a percent, and serves as the element
 * type of FiveCustomers.details. amt and percent are nullable, so a missing figure reads null, and
 * summing rows with + yields null if any row lacks a value.
 */
namespace LANBENOR.Model.HttpModel
{
    public class FiveCustomersDetailsItem
    {
        private string _actualitem;
        private double? _amt;
        private double? _percent;
        public FiveCustomersDetailsItem()
        {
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
    }
}
