/*
 * Holds one response envelope: a success flag kept as a string, an integer code, a message, a list
 * of CoreThemeModel items and a sign string. Each value sits behind a plain get/set property with
 * no checks or conversion.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class CoreThemeModelRoot
    {
        private string _success;
        /// <summary>
        /// An int, so it reads 0 until assigned, and a 0 here cannot be told apart from a code that
        /// was never set.
        /// </summary>
        private int _code;
        private string _msg;
        /// <summary>
        /// Starts as null, not an empty list, so callers must null-check data before enumerating
        /// it.
        /// </summary>
        private List<CoreThemeModel> _data;
        private string _sign;
        public CoreThemeModelRoot()
        {
        }
        public string success
        {
            get
            {
                return this._success;
            }
            set
            {
                this._success = value;
            }
        }
        public int code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }
        public string msg
        {
            get
            {
                return this._msg;
            }
            set
            {
                this._msg = value;
            }
        }
        public List<CoreThemeModel> data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }
        public string sign
        {
            get
            {
                return this._sign;
            }
            set
            {
                this._sign = value;
            }
        }
    }
}
