/*
 * Holds one entry of a rolling news feed as a plain mutable object: each public property reads and
 * writes its own private field with no checks or conversion. The parameterless constructor sets
 * nothing, so every string member starts as null and so does the stock list. QryRollNewsModelRoot
 * carries a list of these items in its data property, and stockList in turn holds StockListItem
 * entries.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class QryRollNewsModel
    {
        private string _id;
        private string _title;
        private string _sid;
        private string _content;
        private string _publishTime;
        /// <summary>
        /// Never created by this class, so a fresh instance returns null here; a reader must check
        /// stockList for null before counting or iterating it.
        /// </summary>
        private List<StockListItem> _stockList;
        private string _jpush;
        private string _recommend;
        private string _image;
        private string _type;
        private string _marketTrend;
        private string _topics;
        private string _labelType;
        private string _location;
        private string _skipUrl;
        private string _label;
        private string _showTime;
        /// <summary>
        /// DayofWeek is a string, not the System.DayOfWeek enum, so any text can be stored. Nothing
        /// ties it to publishTime or showTime, which are also independent strings.
        /// </summary>
        private string _DayofWeek;
        public QryRollNewsModel() { }
        public string id { get { return _id; } set { _id = value; } }
        public string title { get { return _title; } set { _title = value; } }
        public string sid { get { return _sid; } set { _sid = value; } }
        public string content { get { return _content; } set { _content = value; } }
        public string publishTime { get { return _publishTime; } set { _publishTime = value; } }
        public List<StockListItem> stockList { get { return _stockList; } set { _stockList = value; } }
        public string jpush { get { return _jpush; } set { _jpush = value; } }
        public string recommend { get { return _recommend; } set { _recommend = value; } }
        public string image { get { return _image; } set { _image = value; } }
        public string type { get { return _type; } set { _type = value; } }
        public string marketTrend { get { return _marketTrend; } set { _marketTrend = value; } }
        public string topics { get { return _topics; } set { _topics = value; } }
        public string labelType { get { return _labelType; } set { _labelType = value; } }
        public string location { get { return _location; } set { _location = value; } }
        public string skipUrl { get { return _skipUrl; } set { _skipUrl = value; } }
        public string label { get { return _label; } set { _label = value; } }
        public string showTime { get { return _showTime; } set { _showTime = value; } }
        public string DayofWeek { get { return _DayofWeek; } set { _DayofWeek = value; } }
    }
}
