/*
 * Wraps a news query result: an integer code, msg and detail text, a timestamp string, and the
 * list of QryRollNewsModel items in data.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class QryRollNewsModelRoot
    {
        private int _code;
        private string _msg;
        private string _detail;
        /// <summary>
        /// Stays null until assigned, so a reader can tell an unset list from an empty one.
        /// </summary>
        private List<QryRollNewsModel> _data;
        private string _timestamp;
        public QryRollNewsModelRoot() { }
        public int code { get { return _code; } set { _code = value; } }
        public string msg { get { return _msg; } set { _msg = value; } }
        public string detail { get { return _detail; } set { _detail = value; } }
        public List<QryRollNewsModel> data { get { return _data; } set { _data = value; } }
        public string timestamp { get { return _timestamp; } set { _timestamp = value; } }
    }

}
