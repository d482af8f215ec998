/*
 * Describes one strategy for display and transport. Name, description, id, tags, start date, basic
 * quant info, strategy and benchmark earnings curves, pay flag, picture URL, date and short
 * description travel over the protocol under tags 0–11. Four more properties, sStartDate,
 * vTagInfos, sTitleName and UrlToImage, hold display-side values and appear in none of WriteTo,
 * ReadFrom or Display. They are therefore lost when an instance is serialized and rebuilt.
 * sStartDate is derived from iStartDate on first read and then cached. StrategyInfoRsp carries a
 * list of these objects.
 */
using LANBENOR.Core.Protocol;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Media;

namespace LANBENOR.Model
{
    /// <summary>
    /// 策略信息
    /// </summary>
    public sealed class StrategyInfo : ProtocolStruct
    {
        /// <summary>
        /// _sStartDate doubles as a cache for the formatted start date. A null, empty or whitespace
        /// value means it has not been computed yet.
        /// </summary>
        private string _sStartDate = string.Empty;
        /// <summary>
        /// 显示时间
        /// </summary>
        public string sStartDate
        {
            get {
                // When the cache is blank, converts iStartDate through DateTimeUtil.GetDateTime
                // with a second argument of 0L, formats the result and stores the text. From then
                // on the stored text is returned even if iStartDate changes. Code that reassigns
                // iStartDate must also set sStartDate to an empty string to get a fresh value.
                if (string.IsNullOrWhiteSpace(this._sStartDate))
                {
                    DateTime dt = DateTimeUtil.GetDateTime(this.iStartDate, 0L);
                    this._sStartDate = dt.ToString(l.ej(1628095524));
                }
                return this._sStartDate;
            }
            // Assigning a non-blank string overrides the derived text. Assigning null or
            // whitespace makes the next get recompute the text from iStartDate.
            set
            {
                this._sStartDate = value;
            }
        }
        /// <summary>
        /// _vTagInfos holds MComboBoxItem entries and is separate from vTags; nothing in this type
        /// keeps the two lists in step.
        /// </summary>
        private List<MComboBoxItem> _vTagInfos;
        /// <summary>
        /// 标签
        /// </summary>
        public List<MComboBoxItem> vTagInfos
        {
            get {
                return _vTagInfos;
            }
            set {
                _vTagInfos = value;
            }
        }

        private string _sTitleName = string.Empty;
        /// <summary>
        /// 显示 策略名 - 风格名
        /// </summary>
        public string sTitleName
        {
            get {
                return this._sTitleName;
            }
            set {
                this._sTitleName = value;
            }
        }

        /// <summary>
        /// Holds a WPF ImageSource. Nothing in this type loads it from sPicUrl, so it stays null
        /// until something outside assigns it.
        /// </summary>
        private ImageSource imgUrlToImage;
        /// <summary>
        /// 图片编码
        /// </summary>
        public ImageSource UrlToImage
        {
            get {
                return imgUrlToImage;
            }
            set {
                imgUrlToImage = value;
            }
        }

        private string _sStrategyName = string.Empty;
        /// <summary>
        /// 策略名称
        /// </summary>
        public string sStrategyName
        {
            get {
                return _sStrategyName;
            }
            set {
                _sStrategyName = value;
            }
        }

        private string _sStrategyDesc = string.Empty;
        /// <summary>
        /// 策略描述
        /// </summary>
        public string sStrategyDesc
        {
            get {
                return _sStrategyDesc;
            }
            set {
                _sStrategyDesc = value;
            }
        }

        private string _sStrategyId = string.Empty;
        /// <summary>
        /// 策略ID
        /// </summary>
        public string sStrategyId
        {
            get {
                return _sStrategyId;
            }
            set {
                _sStrategyId = value;
            }
        }

        /// <summary>
        /// _vTags, _vEarnings and _vBenchEarnings have no initializer, and _stBasicInfo likewise
        /// starts null. All of them are null until assigned or read.
        /// </summary>
        private List<string> _vTags;
        /// <summary>
        /// 标签
        /// </summary>
        public List<string> vTags
        {
            get {
                return _vTags;
            }
            set {
                _vTags = value;
            }
        }

        private int _iStartDate;
        /// <summary>
        /// 数据开始日期
        /// </summary>
        public int iStartDate
        {
            get {
                return _iStartDate;
            }
            set {
                _iStartDate = value;
            }
        }

        private BasicQuantInfo _stBasicInfo;
        /// <summary>
        /// 基本信息
        /// </summary>
        public BasicQuantInfo stBasicInfo
        {
            get {
                return _stBasicInfo;
            }
            set {
                _stBasicInfo = value;
            }
        }

        private List<DateEarnings> _vEarnings;
        /// <summary>
        /// 收益曲线
        /// </summary>
        public List<DateEarnings> vEarnings
        {
            get {
                return _vEarnings;
            }
            set {
                _vEarnings = value;
            }
        }

        private List<DateEarnings> _vBenchEarnings;
        /// <summary>
        /// 基准收益曲线
        /// </summary>
        public List<DateEarnings> vBenchEarnings
        {
            get {
                return _vBenchEarnings;
            }
            set {
                _vBenchEarnings = value;
            }
        }

        /// <summary>
        /// _bNeedPay starts as true, so a new instance reports bNeedPay true until it is assigned
        /// or read from tag 8. It travels there as a bool.
        /// </summary>
        private bool _bNeedPay = true;
        /// <summary>
        /// 0 = 免费， 1 = 付费
        /// </summary>
        public bool bNeedPay
        {
            get {
                return _bNeedPay;
            }
            set {
                _bNeedPay = value;
            }
        }

        private string _sPicUrl = string.Empty;
        /// <summary>
        /// 图片URL
        /// </summary>
        public string sPicUrl
        {
            get {
                return _sPicUrl;
            }
            set {
                _sPicUrl = value;
            }
        }

        private int _iDate;
        /// <summary>
        /// 日期，对应iTradingDate 
        /// </summary>
        public int iDate
        {
            get {
                return _iDate;
            }
            set {
                _iDate = value;
            }
        }

        private string _sStrategyShortDesc = string.Empty;
        /// <summary>
        /// 短描述（用于卡片展示）
        /// </summary>
        public string sStrategyShortDesc
        {
            get {
                return _sStrategyShortDesc;
            }
            set {
                _sStrategyShortDesc = value;
            }
        }

        /// <summary>
        /// Writes only the twelve protocol properties, under tags 0–11 in declaration order. The
        /// display-side properties declared above are skipped.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sStrategyName, 0);
            _es.Write(sStrategyDesc, 1);
            _es.Write(sStrategyId, 2);
            _es.Write(vTags, 3);
            _es.Write(iStartDate, 4);
            _es.Write(stBasicInfo, 5);
            _es.Write(vEarnings, 6);
            _es.Write(vBenchEarnings, 7);
            _es.Write(bNeedPay, 8);
            _es.Write(sPicUrl, 9);
            _es.Write(iDate, 10);
            _es.Write(sStrategyShortDesc, 11);
        }

        /// <summary>
        /// Reads tags 0–11 back into the same properties; stBasicInfo uses the generic
        /// Read&lt;BasicQuantInfo&gt; overload. The sStartDate cache is not cleared here. Text
        /// already cached from an earlier iStartDate therefore survives a re-read that brings in a
        /// different start date.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sStrategyName = _is.Read(sStrategyName, 0, false);
            sStrategyDesc = _is.Read(sStrategyDesc, 1, false);
            sStrategyId = _is.Read(sStrategyId, 2, false);
            vTags = _is.Read(vTags, 3, false);
            iStartDate = _is.Read(iStartDate, 4, false);
            stBasicInfo = _is.Read<BasicQuantInfo>(5, false);
            vEarnings = _is.Read(vEarnings, 6, false);
            vBenchEarnings = _is.Read(vBenchEarnings, 7, false);
            bNeedPay = _is.Read(bNeedPay, 8, false);
            sPicUrl = _is.Read(sPicUrl, 9, false);
            iDate = _is.Read(iDate, 10, false);
            sStrategyShortDesc = _is.Read(sStrategyShortDesc, 11, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sStrategyName, l.ej(1628052987));
            _ds.Display(sStrategyDesc, l.ej(1628160799));
            _ds.Display(sStrategyId, l.ej(1628062072));
            _ds.Display(vTags, l.ej(1628072497));
            _ds.Display(iStartDate, l.ej(1628160779));
            _ds.Display(stBasicInfo, l.ej(1628161018));
            _ds.Display(vEarnings, l.ej(1628050070));
            _ds.Display(vBenchEarnings, l.ej(1628050054));
            _ds.Display(bNeedPay, l.ej(1628161000));
            _ds.Display(sPicUrl, l.ej(1628066805));
            _ds.Display(iDate, l.ej(1628073872));
            _ds.Display(sStrategyShortDesc, l.ej(1628160985));
        }

    }
}
