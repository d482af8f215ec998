/*
 * A plain data holder with an integer code, a message string and a list of NewsletterData entries.
 * Unlike the protocol structs here, it has no WriteTo, ReadFrom or Display. All three fields start
 * at their defaults, so data is null until assigned.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class Newsletter
    {
        private int _code;
        private string _msg;
        private List<NewsletterData> _data;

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

        public List<NewsletterData> data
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
    }
}
