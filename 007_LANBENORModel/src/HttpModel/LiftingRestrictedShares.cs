/*
 * Holds one row of four values, two strings and two Nullable<double> numbers, each behind a
 * private field and a get/set property that stores and returns it unchanged.
 */
using System;

namespace LANBENOR.Model.HttpModel
{
    public class LiftingRestrictedShares
    {
        private string cirdateField;

        /// <summary>
        /// Nullable so that an absent number stays null instead of becoming 0; readers must test
        /// HasValue or call GetValueOrDefault before doing arithmetic with it.
        /// </summary>
        private Nullable<double> nowcshareField;

        private string csharetypeField;

        private Nullable<double> proportionofasharesField;

        public string cirdate
        {
            get
            {
                return this.cirdateField;
            }
            set
            {
                this.cirdateField = value;
            }
        }

        public Nullable<double> nowcshare
        {
            get
            {
                return this.nowcshareField;
            }
            set
            {
                this.nowcshareField = value;
            }
        }

        public string csharetype
        {
            get
            {
                return this.csharetypeField;
            }
            set
            {
                this.csharetypeField = value;
            }
        }

        public Nullable<double> proportionofashares
        {
            get
            {
                return this.proportionofasharesField;
            }
            set
            {
                this.proportionofasharesField = value;
            }
        }
    }
}
