/*
 * Plain settings holder for one component: type and data type codes, a request URL, fallback data,
 * font size, color and bold values, margins, size and a remaining time. It has no methods and no
 * checks, so any value ranges are left to the code that fills and reads it.
 */
namespace LANBENOR.Model
{
    using System;

    public class ComponentConfigInfo
    {
        /// <summary>
        /// The int fields default to 0 and the string fields to null. An instance that was never
        /// filled therefore reports zero size and margins, and a null URL, data and color.
        /// </summary>
        private int _type;
        private int _dataType;
        private string _requestUrl;
        private string _alternateData;
        private int _fontSize;
        private string _fontColor;
        private int _bold;
        private int _leftMargin;
        private int _topMargin;
        private int _componentWidth;
        private int _componentHeight;
        private int _remainTime;

        public int Type
        {
            get => 
                this._type;
            set => 
                this._type = value;
        }

        public int DataType
        {
            get => 
                this._dataType;
            set => 
                this._dataType = value;
        }

        /// <summary>
        /// The public name is spelled RequsetUrl, and code that refers to the property by name must
        /// use that spelling.
        /// </summary>
        public string RequsetUrl
        {
            get => 
                this._requestUrl;
            set => 
                this._requestUrl = value;
        }

        public string AlternateData
        {
            get => 
                this._alternateData;
            set => 
                this._alternateData = value;
        }

        public int FontSize
        {
            get => 
                this._fontSize;
            set => 
                this._fontSize = value;
        }

        public string FontColor
        {
            get => 
                this._fontColor;
            set => 
                this._fontColor = value;
        }

        /// <summary>
        /// Bold is an int rather than a bool, so the code that reads it decides which numbers count
        /// as bold.
        /// </summary>
        public int Bold
        {
            get => 
                this._bold;
            set => 
                this._bold = value;
        }

        public int LeftMargin
        {
            get => 
                this._leftMargin;
            set => 
                this._leftMargin = value;
        }

        public int TopMargin
        {
            get => 
                this._topMargin;
            set => 
                this._topMargin = value;
        }

        public int ComponentWidth
        {
            get => 
                this._componentWidth;
            set => 
                this._componentWidth = value;
        }

        public int ComponentHeight
        {
            get => 
                this._componentHeight;
            set => 
                this._componentHeight = value;
        }

        /// <summary>
        /// Unlike the other properties, this one starts with a lowercase letter, and lookups by
        /// name must match that case.
        /// </summary>
        public int remainTime
        {
            get => 
                this._remainTime;
            set => 
                this._remainTime = value;
        }
    }
}
