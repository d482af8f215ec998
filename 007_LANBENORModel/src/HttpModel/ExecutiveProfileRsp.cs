/*
 * Holds one person record tied to a company code: post code and post, person code and name, term
 * start and end dates, birth date, age, sex, degree, resume text and two further numeric figures.
 * Each value is stored unchanged through a get/set property. Dates stay as strings, while age, ehn
 * and anualwage are nullable doubles, so a missing number stays distinct from zero.
 */
namespace LANBENOR.Model.HttpModel
{
    public class ExecutiveProfileRsp
    {
        private string _companycode;
        private string _postcode;
        private string _post;
        private string _personcode;
        private string _personname;
        /// <summary>
        /// startdate and enddate are raw strings. Nothing here parses them, so a null or empty
        /// enddate passes through as it is.
        /// </summary>
        private string _startdate;
        private string _enddate;
        /// <summary>
        /// birthdate is not used to compute age; the two are set independently and can disagree.
        /// </summary>
        private string _birthdate;
        /// <summary>
        /// age is double?, so null means no value. Reading age.Value on null throws
        /// InvalidOperationException, while age.GetValueOrDefault() returns 0.
        /// </summary>
        private double? _age;
        private string _sex;
        private string _highestdegree;
        private string _resume;
        /// <summary>
        /// ehn is a nullable double like age and anualwage, so check HasValue before formatting or
        /// summing it.
        /// </summary>
        private double? _ehn;
        /// <summary>
        /// Null means the wage is absent. Adding nullable doubles with + gives null if any operand
        /// is null; for example, 1.5 + null is null, not 1.5.
        /// </summary>
        private double? _anualwage;
        public ExecutiveProfileRsp()
        {
        }
        public string companycode
        {
            get
            {
                return this._companycode;
            }
            set
            {
                this._companycode = value;
            }
        }
        public string postcode
        {
            get
            {
                return this._postcode;
            }
            set
            {
                this._postcode = value;
            }
        }
        public string post
        {
            get
            {
                return this._post;
            }
            set
            {
                this._post = value;
            }
        }
        public string personcode
        {
            get
            {
                return this._personcode;
            }
            set
            {
                this._personcode = value;
            }
        }
        public string personname
        {
            get
            {
                return this._personname;
            }
            set
            {
                this._personname = value;
            }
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
        public string enddate
        {
            get
            {
                return this._enddate;
            }
            set
            {
                this._enddate = value;
            }
        }
        public string birthdate
        {
            get
            {
                return this._birthdate;
            }
            set
            {
                this._birthdate = value;
            }
        }
        public double? age
        {
            get
            {
                return this._age;
            }
            set
            {
                this._age = value;
            }
        }
        public string sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                this._sex = value;
            }
        }
        public string highestdegree
        {
            get
            {
                return this._highestdegree;
            }
            set
            {
                this._highestdegree = value;
            }
        }
        public string resume
        {
            get
            {
                return this._resume;
            }
            set
            {
                this._resume = value;
            }
        }
        public double? ehn
        {
            get
            {
                return this._ehn;
            }
            set
            {
                this._ehn = value;
            }
        }
        public double? anualwage
        {
            get
            {
                return this._anualwage;
            }
            set
            {
                this._anualwage = value;
            }
        }
    }
}
