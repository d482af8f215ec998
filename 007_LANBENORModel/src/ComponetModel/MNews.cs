/*
 * Carries the fields of one news item as strings and ints, deriving from ViewModelBase. Most
 * setters store the value and then pass OnPropertyChanged a lambda that names the property, so the
 * name is checked at compile time and follows renames. News and TimeSpan only store their value.
 * News keeps a NewsDesc alongside the flat fields, and nothing here copies between them, so
 * callers fill both.
 */
using LANBENOR.Utility;
using System;

namespace LANBENOR.Model.ComponetModel
{
    public class MNews:ViewModelBase
    {
        /// <summary>
        /// This field is set only through News, and no other member reads it or fills the flat
        /// fields from it.
        /// </summary>
        private NewsDesc news;
        private string _sNews_id;
        private string _sNews_label;
        private string _sNews_title;
        private string _sNews_time;
        private string _sOriginalTime;
        private string _sNews_from;
        private int _iTagType;
        private string _sTagName;
        private int _iPages;
        private string _sNews_author;
        private int _iTimeSpan;
        public MNews()
        {

        }
        /// <summary>
        /// Assigning a NewsDesc does not update Title, Time or the other flat properties, and it
        /// does not call OnPropertyChanged.
        /// </summary>
        public NewsDesc News
        {
            get
            {
                return news;
            }
            set
            {
                news = value;
            }
        }
        /// <summary>
        /// 新闻ID
        /// </summary>
        public string NewsId
        {
            get
            {
                return _sNews_id;
            }
            set
            {
                // The field is stored before OnPropertyChanged is called, so anything that call
                // reads through the getter already sees the new value. There is no equality check,
                // so every assignment calls it, even one that repeats the current value.
                _sNews_id = value;
                this.OnPropertyChanged(() => NewsId);
            }
        }
        /// <summary>
        /// 新闻主标签
        /// </summary>
        public string Label 
        {
            get
            {
                return _sNews_label;
            }
            set
            {
                _sNews_label = value;
                this.OnPropertyChanged(() => Label);
            }
        }

        /// <summary>
        /// 简要摘要
        /// </summary>
        public string Title
        {
            get
            {
                return _sNews_title;
            }
            set
            {
                _sNews_title = value;
                this.OnPropertyChanged(() => Title);
            }
        }
        /// <summary>
        /// 生成时间
        /// </summary>
        public string Time
        {
            get
            {
                return _sNews_time;
            }
            set
            {
                // Time and OriginalTime are separate strings. Setting one leaves the other
                // untouched, and neither is parsed or checked for format.
                _sNews_time = value;
                this.OnPropertyChanged(() => Time);
            }
        }
        /// <summary>
        /// 生成时间
        /// </summary>
        public string OriginalTime
        {
            get
            {
                return _sOriginalTime;
            }
            set
            {
                _sOriginalTime = value;
                this.OnPropertyChanged(() => OriginalTime);
            }
        }
        /// <summary>
        /// 文章来源
        /// </summary>
        public string From 
        { 
            get 
            {
                return _sNews_from;
            }
            set
            {
                _sNews_from = value;
                this.OnPropertyChanged(() => From);
            }
        }
        /// <summary>
        /// 标签类型
        /// </summary>
        public int TagType
        {
            get 
            {
                return _iTagType;
            }
            set
            {
                // TagType and TagName are stored independently, and nothing here keeps the name in
                // step with the type number.
                _iTagType = value;
                this.OnPropertyChanged(() => TagType);
            }
        }
        public string TagName
        {
            get
            {
                return _sTagName;
            }
            set
            {
                _sTagName = value;
                this.OnPropertyChanged(() => TagName);
            }
        }


        public int Pages
        {
            get
            {
                return _iPages;
            }
            set
            {
                _iPages = value;
                this.OnPropertyChanged(() => Pages);
            }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public string Author
        {
            get
            {
                return _sNews_author;
            }
            set
            {
                _sNews_author = value;
                this.OnPropertyChanged(() => Author);
            }
        }
        
        public int TimeSpan 
        {
            get
            {
                return _iTimeSpan;
            }
            set
            {
                // Unlike the other int properties, this setter does not call OnPropertyChanged.
                _iTimeSpan = value;
            }
        }
    }
}
