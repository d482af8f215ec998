/*
 * Describes one entry of a strategy selection list: names, IDs, texts, an update timestamp, an
 * access flag, a type code and two nested lists of code items and labels. WriteTo and ReadFrom
 * exchange twelve fields under tags 0 to 11 with the protocol stream. ReadFrom then copies the
 * decoded code items into the bindable CodeItems collection. sDisplayUpdateTime turns the raw
 * timestamp into shorter text for display, while Display prints the raw fields by name.
 */
namespace LANBENOR.Model
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Collections.ObjectModel;

    using LANBENOR.Core.Protocol;
    using LANBENOR.Utility;

    /// <summary>
    ///精选列表信息
    /// </summary>
    public sealed class StrategySelectItem : ProtocolStruct
    {
        
        /// <summary>多标的</summary>
        private ObservableCollection<stCodeItem> _CodeItems = new ObservableCollection<stCodeItem>();
        /// <summary> 策略名称(策略名:当日选股 、 策略1:趋势追踪..) </summary>
        private string _sStrategyName = string.Empty;
        /// <summary> 策略编号 </summary>
        private int _iStrategyId = 0;
        /// <summary> 策略简介(趋势追踪主要是..) </summary>
        private string _sIntroduction = string.Empty;
        /// <summary> 产品编号 </summary>
        private string _sProductId = string.Empty;
        /// <summary> 更新时间 </summary>
        private string _sUpdateTime = string.Empty;
        /// <summary> 标签(最新,最热..) </summary>
        private string _sLabel = string.Empty;
        /// <summary> 是否有权限 </summary>
        private bool _bAuth = true;
        /// <summary>精选类型 类型(1当日精选，根据时间识别最新一天，2历史精选)</summary>
        private int _iCaoPanType = 0;
        /// <summary>简介</summary>
        private string _sSummary = string.Empty;
        /// <summary>策略ID</summary>
        private string _sQuotaId = string.Empty;
        /// <summary> 标的,对应的是一个列表 </summary>
        private List<stCodeItem> _vCodeItem = default(List<stCodeItem>);
        /// <summary> 标签,对应的是一个列表 </summary>
        private List<stLabel> _vtLabel = default(List<stLabel>);
        /// <summary>
        /// 策略精选列表信息
        /// </summary>
        public StrategySelectItem() { }
        /// <summary>
        /// Reads sUpdateTime and, if it matches the exact pattern (with a colon before the
        /// milliseconds), returns only month-day and hour:minute, dropping year, seconds and
        /// milliseconds. For example, a value laid out as year-month-day
        /// hour:minute:second:millisecond comes back as month-day hour:minute. Any other text,
        /// including an empty or null value or one with a period before the milliseconds, is
        /// returned unchanged.
        /// </summary>
        public string sDisplayUpdateTime
        {
            get
            {
                DateTime dt;
                // Parsing uses the current culture, and the pattern is exact, so missing
                // milliseconds or extra text make it fail and fall through to the raw string.
                if (DateTime.TryParseExact(this.sUpdateTime, "yyyy-MM-dd HH:mm:ss:fff", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dt))
                {
                    return dt.ToString("MM-dd HH:mm");
                }
                else
                {
                    return this._sUpdateTime;
                }
            }
            // The setter stores into the same field as sUpdateTime, so assigning either property
            // changes both, and the raw text is what WriteTo sends.
            set
            {
                this._sUpdateTime = value;
            }
        }
        /// <summary>
        /// 多标的
        /// </summary>
        public ObservableCollection<stCodeItem> CodeItems
        {
            set { _CodeItems = value; }
            get { return _CodeItems; }
        }
        /// <summary>
        /// 策略名称(策略名:当日选股 、 策略1:趋势追踪..)
        /// </summary>
        public string sStrategyName
        {
            set { _sStrategyName = value; }
            get { return _sStrategyName; }
        }
        /// <summary>
        /// 策略编号
        /// </summary>
        public int iStrategyId
        {
            set { _iStrategyId = value; }
            get { return _iStrategyId; }
        }
        /// <summary>
        /// 策略简介(趋势追踪主要是..)
        /// </summary>
        public string sIntroduction
        {
            set { _sIntroduction = value; }
            get { return _sIntroduction; }
        }
        /// <summary>
        /// 产品编号
        /// </summary>
        public string sProductId
        {
            set { _sProductId = value; }
            get { return _sProductId; }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string sUpdateTime
        {
            set { _sUpdateTime = value; }
            get { return _sUpdateTime; }
        }
        /// <summary>
        /// 标签(最新,最热..)
        /// </summary>
        public string sLabel
        {
            set { _sLabel = value; }
            get { return _sLabel; }
        }
        /// <summary>
        /// 是否有权限
        /// </summary>
        public bool bAuth
        {
            set { _bAuth = value; }
            get { return _bAuth; }
        }
        /// <summary>
        /// 标的,对应的是一个列表
        /// </summary>
        public List<stCodeItem> vCodeItem
        {
            set { _vCodeItem = value; }
            get { return _vCodeItem; }
        }
        /// <summary>
        /// 标签,对应的是一个列表
        /// </summary>
        public List<stLabel> vtLabel
        {
            set { _vtLabel = value; }
            get { return _vtLabel; }
        }
        /// <summary>
        /// 精选类型 类型(1当日精选，根据时间识别最新一天，2历史精选)
        /// </summary>
        public int iCaoPanType
        {
            set { _iCaoPanType = value; }
            get { return _iCaoPanType; }
        }

        public string sSummary
        {
            get { return _sSummary; }
            set { _sSummary = value; }
        }

        public string sQuotaId
        {
            get { return _sQuotaId; }
            set { _sQuotaId = value; }
        }
        
		/// <summary>
		/// Tags 0 to 11 are written in order, with the two nested lists last at 10 and 11; a peer
		/// must use the same number for each field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._sStrategyName, 0);
            _os.Write( this._iStrategyId, 1);
            _os.Write( this._sIntroduction, 2);
            _os.Write( this._sProductId, 3);
            _os.Write( this._sUpdateTime, 4);
            _os.Write( this._sLabel, 5);
            _os.Write( this._bAuth, 6);
            _os.Write( this._iCaoPanType, 7);
            _os.Write(this._sSummary, 8);
            _os.Write(this._sQuotaId, 9);
            _os.Write( this._vCodeItem, 10);
            _os.Write( this._vtLabel, 11);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            sStrategyName = _is.Read( this._sStrategyName, 0, false );
            iStrategyId = _is.Read( this._iStrategyId, 1, false );
            sIntroduction = _is.Read( this._sIntroduction, 2, false );
            sProductId = _is.Read( this._sProductId, 3, false );
            sUpdateTime = _is.Read( this._sUpdateTime, 4, false );
            sLabel = _is.Read( this._sLabel, 5, false );
            bAuth = _is.Read( this._bAuth, 6, false );
            iCaoPanType = _is.Read( this._iCaoPanType, 7, false );
            sSummary = _is.Read(this._sSummary, 8, false);
            sQuotaId = _is.Read(this._sQuotaId, 9, false);
            vCodeItem = _is.Read( this._vCodeItem, 10, false );
            vtLabel = _is.Read( this._vtLabel, 11, false );
            // Must stay after the tag 10 read, because it feeds the freshly decoded vCodeItem into
            // the bound CodeItems collection through UpdateEx. Moved earlier, it would pass the
            // previous vCodeItem instead.
            this.CodeItems.UpdateEx(this.vCodeItem, false);
		}

        /// <summary>
        /// Shows the raw sUpdateTime rather than the shortened display text, and leaves CodeItems
        /// out, printing vCodeItem instead.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._sStrategyName, "sStrategyName" );
            _ds.Display( this._iStrategyId, "iStrategyId" );
            _ds.Display( this._sIntroduction, "sIntroduction" );
            _ds.Display( this._sProductId, "sProductId" );
            _ds.Display( this._sUpdateTime, "sUpdateTime" );
            _ds.Display( this._sLabel, "sLabel" );
            _ds.Display( this._bAuth, "bAuth" );
            _ds.Display( this._iCaoPanType, "iCaoPanType" );
            _ds.Display(this._sSummary, "sSummary");
            _ds.Display(this._sQuotaId, "sQuotaId");
            _ds.Display( this._vCodeItem, "vCodeItem" );
            _ds.Display( this._vtLabel, "vtLabel" );
        }
    }
}
