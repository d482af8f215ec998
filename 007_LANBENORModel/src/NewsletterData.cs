/*
 * A plain property bag for one newsletter entry: an integer id, many string fields, and three long
 * fields (publishTime, ipublish and createTime). It has no serialization or validation of its own.
 * Every property is a bare get/set over its backing field, so any value, including a null string,
 * is stored as given. Nothing here converts between the long fields and the string fields such as
 * updateTime, showTime or date.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;

    public class NewsletterData
    {
        /// <summary>
        /// id is an int and infoId a separate string, and the class does not tie one to the other.
        /// </summary>
        private int _id;
        private string _infoId;
        private string _title;
        private string _channel;
        private string _type;
        private string _status;
        /// <summary>
        /// publishTime, ipublish and createTime are longs, but updateTime is a string. Code that
        /// compares creation and update values must convert one side, because nothing in this class
        /// does.
        /// </summary>
        private long _publishTime;
        private long _ipublish;
        private long _createTime;
        private string _updateTime;
        private string _createUser;
        private string _updateUser;
        /// <summary>
        /// contents and detailUrl are stored verbatim, and no length or format check is made on
        /// either.
        /// </summary>
        private string _contents;
        private string _detailUrl;
        private string _group;
        /// <summary>
        /// showTime, distinction and date are free strings with no parsing here, so their format is
        /// whatever the code that filled the object supplied.
        /// </summary>
        private string _showTime;
        private string _distinction;
        private string _date;

        /// <summary>
        /// Every property below follows the same pattern: the getter returns its backing field and
        /// the setter overwrites it with no checks. Null is therefore allowed for all string
        /// members, and the numeric members default to 0.
        /// </summary>
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string infoId
        {
            get
            {
                return this._infoId;
            }
            set
            {
                this._infoId = value;
            }
        }

        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }

        public string channel
        {
            get
            {
                return this._channel;
            }
            set
            {
                this._channel = value;
            }
        }

        public string type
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

        public string status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        public long publishTime
        {
            get
            {
                return this._publishTime;
            }
            set
            {
                this._publishTime = value;
            }
        }

        public long ipublish
        {
            get
            {
                return this._ipublish;
            }
            set
            {
                this._ipublish = value;
            }
        }

        public long createTime
        {
            get
            {
                return this._createTime;
            }
            set
            {
                this._createTime = value;
            }
        }

        public string updateTime
        {
            get
            {
                return this._updateTime;
            }
            set
            {
                this._updateTime = value;
            }
        }

        public string createUser
        {
            get
            {
                return this._createUser;
            }
            set
            {
                this._createUser = value;
            }
        }

        public string updateUser
        {
            get
            {
                return this._updateUser;
            }
            set
            {
                this._updateUser = value;
            }
        }

        public string contents
        {
            get
            {
                return this._contents;
            }
            set
            {
                this._contents = value;
            }
        }

        public string detailUrl
        {
            get
            {
                return this._detailUrl;
            }
            set
            {
                this._detailUrl = value;
            }
        }

        public string group
        {
            get
            {
                return this._group;
            }
            set
            {
                this._group = value;
            }
        }

        public string showTime
        {
            get
            {
                return this._showTime;
            }
            set
            {
                this._showTime = value;
            }
        }

        public string distinction
        {
            get
            {
                return this._distinction;
            }
            set
            {
                this._distinction = value;
            }
        }

        public string date
        {
            get
            {
                return this._date;
            }
            set
            {
                this._date = value;
            }
        }
    }
}
