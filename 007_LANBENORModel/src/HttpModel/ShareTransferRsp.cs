/*
 * Holds one record of notice date, progress, party names and description as strings, with
 * dealamount as the only numeric member.
 */
using System;

namespace LANBENOR.Model.HttpModel
{
    public class ShareTransferRsp
    {
        private string _noticedate;
        private string _progress;
        /// <summary>
        /// Nullable&lt;double&gt;, so an absent amount reads as null, not 0; formatting or summing
        /// needs a HasValue check or a ?? default.
        /// </summary>
        private Nullable<double> _dealamount;
        private string _acceptperenature;
        private string _g_gomname;
        private string _s_comname;
        private string _description;
        public ShareTransferRsp() { }
        public string noticedate { get { return _noticedate; } set { _noticedate = value; } }
        public string progress { get { return _progress; } set { _progress = value; } }
        public Nullable<double> dealamount { get { return _dealamount; } set { _dealamount = value; } }
        public string acceptperenature { get { return _acceptperenature; } set { _acceptperenature = value; } }
        public string g_gomname { get { return _g_gomname; } set { _g_gomname = value; } }
        public string s_comname { get { return _s_comname; } set { _s_comname = value; } }
        public string description { get { return _description; } set { _description = value; } }
    }
}
