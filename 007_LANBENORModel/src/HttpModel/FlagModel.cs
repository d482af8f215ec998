/*
 * Holds five independent yes/no markers, each a bool? with a plain get/set property. Every flag
 * therefore has three states: true, false, and null for not set.
 */
namespace LANBENOR.Model.HttpModel
{
    public class FlagModel
    {
        /// <summary>
        /// A check like if (industry == true) treats null as false, while reading industry.Value
        /// throws InvalidOperationException when the flag is null.
        /// </summary>
        private bool? _industry;
        private bool? _mainBusiness;
        private bool? _strongCorrelation;
        /// <summary>
        /// newAdded and limitUpDriven follow the same three-state rule. A default-constructed
        /// instance has all five flags null, not false.
        /// </summary>
        private bool? _newAdded;
        private bool? _limitUpDriven;
        public FlagModel()
        {
        }
        public bool? industry
        {
            get
            {
                return this._industry;
            }
            set
            {
                this._industry = value;
            }
        }
        public bool? mainBusiness
        {
            get
            {
                return this._mainBusiness;
            }
            set
            {
                this._mainBusiness = value;
            }
        }
        public bool? strongCorrelation
        {
            get
            {
                return this._strongCorrelation;
            }
            set
            {
                this._strongCorrelation = value;
            }
        }

        public bool? newAdded
        {
            get
            {
                return this._newAdded;
            }
            set
            {
                this._newAdded = value;
            }
        }
        public bool? limitUpDriven
        {
            get
            {
                return this._limitUpDriven;
            }
            set
            {
                this._limitUpDriven = value;
            }
        }
    }
}
