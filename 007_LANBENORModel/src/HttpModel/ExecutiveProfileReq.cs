/*
 * Carries the two inputs of a request: a security code string and an integer type, both stored as
 * given with no validation.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ExecutiveProfileReq
    {
        private string _securityCode;
        /// <summary>
        /// type defaults to 0 if never assigned.
        /// </summary>
        private int _type;
        public ExecutiveProfileReq()
        {
        }
        public string securityCode
        {
            get
            {
                return this._securityCode;
            }
            set
            {
                this._securityCode = value;
            }
        }
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
    }
}
