/*
 * Holds data classes for message categories and message detail pages. MsgClassList carries a list
 * of MsgClassDataItem categories plus a sign string. MsgClassDetailModel carries a
 * MsgClassDetailData page of MsgDetailItem entries together with a total. MsgClassClear carries
 * untyped data and sign values. Unlike the protocol structs elsewhere, these classes have no
 * WriteTo, ReadFrom or tag numbers. The three result classes derive from Root, and all fields
 * start at language defaults, so strings and lists are null until set.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// Result holding the category list in data and a sign string. Both are null on a new instance.
    /// </summary>
    public class MsgClassList : Root
    {
        public List<MsgClassDataItem> data
        {
            get
            {
                return this.jvb;
            }
            set
            {
                this.jvb = value;
            }
        }

        public string sign
        {
            get
            {
                return this.jvc;
            }
            set
            {
                this.jvc = value;
            }
        }

        private List<MsgClassDataItem> jvb;

        private string jvc;
    }
    /// <summary>
    /// One message category. It is not derived from Root, and its numeric fields start at zero.
    /// </summary>
    public class MsgClassDataItem
    {
        public int classId
        {
            get
            {
                return this.juo;
            }
            set
            {
                this.juo = value;
            }
        }

        public string className
        {
            get
            {
                return this.jup;
            }
            set
            {
                this.jup = value;
            }
        }

        public string desc
        {
            get
            {
                return this.juq;
            }
            set
            {
                this.juq = value;
            }
        }

        public string androidIconUrl
        {
            get
            {
                return this.jur;
            }
            set
            {
                this.jur = value;
            }
        }

        public string iosIconUrl
        {
            get
            {
                return this.jus;
            }
            set
            {
                this.jus = value;
            }
        }

        public int unReadMsgNum
        {
            get
            {
                return this.jut;
            }
            set
            {
                this.jut = value;
            }
        }

        public string permission
        {
            get
            {
                return this.juu;
            }
            set
            {
                this.juu = value;
            }
        }

        /// <summary>
        /// A nullable long, so an unset push time (null) stays distinct from a value of 0.
        /// </summary>
        public long? pushTime
        {
            get
            {
                return this.juv;
            }
            set
            {
                this.juv = value;
            }
        }

        public string lastPushDesc
        {
            get
            {
                return this.juw;
            }
            set
            {
                this.juw = value;
            }
        }

        private int juo;

        private string jup;

        private string juq;

        private string jur;

        private string jus;

        private int jut;

        private string juu;

        private long? juv;

        private string juw;
    }
    /// <summary>
    /// Uses public fields typed object rather than properties, so either field can hold any value
    /// and readers must cast it themselves.
    /// </summary>
    public class MsgClassClear : Root
    {
        public object data;

        public object sign;
    }
    public class MsgClassDetailModel : Root
    {
        public MsgClassDetailData data
        {
            get
            {
                return this.juz;
            }
            set
            {
                this.juz = value;
            }
        }

        public string sign
        {
            get
            {
                return this.jva;
            }
            set
            {
                this.jva = value;
            }
        }

        private MsgClassDetailData juz;

        private string jva;
    }
    public class MsgClassDetailData
    {
        public List<MsgDetailItem> list
        {
            get
            {
                return this.jux;
            }
            set
            {
                this.jux = value;
            }
        }

        /// <summary>
        /// Stored separately from list and never computed from list.Count, so the two need not
        /// agree.
        /// </summary>
        public int total
        {
            get
            {
                return this.juy;
            }
            set
            {
                this.juy = value;
            }
        }

        private List<MsgDetailItem> jux;

        private int juy;
    }
    /// <summary>
    /// Has no members.
    /// </summary>
    public class MpDeviceTokens
    {
    }
}
