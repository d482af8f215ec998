/*
 * Holds one security's protocol record and adds client-side view state on top of it. WriteTo,
 * ReadFrom and Display handle nine tagged fields, tags 0 to 8, in the same order. StockCode,
 * MarketNo and StockType are not sent over the wire. Each is worked out from sDtSecCode the first
 * time it is read while still unset, and the result is cached in its backing field. IsAdd and
 * SelfStockButtonVisibility raise PropertyChanged for bindings, and the two spelling lists are
 * plain storage.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{

    /// <summary>
    /// Serialization covers only the m_ fields; every property declared after Display is local
    /// state that a round trip through WriteTo and ReadFrom drops.
    /// </summary>
    public sealed class SecInfo : ProtocolStruct, INotifyPropertyChanged
    {
        /// <summary>
        /// Empty until set or first derived by the StockCode getter; a null or whitespace value
        /// counts as unset and is derived again.
        /// </summary>
        private string m_sStockCode;
        /// <summary>
        /// E_MT_NO is the marker the MarketNo getter treats as not yet known, which makes it parse
        /// sDtSecCode.
        /// </summary>
        private E_MARKET_TYPE m_eMarketNo = E_MARKET_TYPE.E_MT_NO;
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value; derivation runs only while it
        /// equals E_ST_NO.
        /// </summary>
        private E_SEC_TYPE m_eStockType;
        /// <summary>
        /// Source for the three derived properties: characters 0-1 feed MarketNo, characters 2-3
        /// feed StockType, and everything from index 4 on feeds StockCode.
        /// </summary>
        private string m_sDtSecCode = string.Empty;
        private string m_sCHNShortName = string.Empty;
        private PlateInfo m_stPlateInfo;
        private List<ConcInfo> m_vConcInfo;
        private Dictionary<int, string> m_mSecAttr;
        private List<SecBaseInfo> m_vRelateSecInfo;
        private List<SecStatusInfo> m_vStatusInfo;
        private List<PlateInfo> m_vPlateInfo;
        private SecCoordsInfo m_stSecCoordsInfo;

        /// <summary>
        /// IsAdd is already true from its initializer, so this assignment changes nothing and
        /// raises no PropertyChanged.
        /// </summary>
        public SecInfo()
        {
            IsAdd = true;
        }

        public string StockCode
        {
            get
            {
                // Derivation needs at least five characters. For example, "ABCD600000" yields
                // "600000", while a four-character code skips derivation and returns whatever is
                // stored.
                if (string.IsNullOrWhiteSpace(m_sStockCode) && m_sDtSecCode.Length > 4)
                {
                    // The result is cached, so a later change to sDtSecCode leaves StockCode as it
                    // is unless StockCode is first cleared to null or whitespace.
                    m_sStockCode = m_sDtSecCode.Substring(4, m_sDtSecCode.Length - 4);
                }
                return m_sStockCode;
            }
            set { m_sStockCode = value; }
        }

        public E_MARKET_TYPE MarketNo
        {
            get
            {
                // Parsing runs only while the field still holds E_MT_NO; a value set explicitly
                // through the setter is returned as is.
                if (m_eMarketNo == E_MARKET_TYPE.E_MT_NO && m_sDtSecCode.Length > 4)
                {
                    // Enum.TryParse accepts a member name or a numeric string. On failure it
                    // writes the enum's zero value into the field and returns false, and that
                    // result is ignored here.
                    System.Enum.TryParse(m_sDtSecCode.Substring(0, 2), out m_eMarketNo);
                }
                return m_eMarketNo;
            }
            set { m_eMarketNo = value; }
        }

        public E_SEC_TYPE StockType
        {
            get
            {
                if (m_eStockType == E_SEC_TYPE.E_ST_NO && m_sDtSecCode.Length > 4)
                {
                    // Same lazy pattern as MarketNo, using the two characters at index 2 and 3. A
                    // failed parse stores the zero value, and the next get retries only if that
                    // value equals E_ST_NO.
                    System.Enum.TryParse(m_sDtSecCode.Substring(2, 2), out m_eStockType);
                }
                return m_eStockType;
            }
            set { m_eStockType = value; }
        }

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            // Changing the code does not reset StockCode, MarketNo or StockType once they have
            // been derived.
            set { m_sDtSecCode = value; }
        }

        public string sCHNShortName
        {
            get { return m_sCHNShortName; }
            set { m_sCHNShortName = value; }
        }

        public PlateInfo stPlateInfo
        {
            get { return m_stPlateInfo; }
            set { m_stPlateInfo = value; }
        }

        public List<ConcInfo> vConcInfo
        {
            get { return m_vConcInfo; }
            set { m_vConcInfo = value; }
        }

        public Dictionary<int, string> mSecAttr
        {
            get { return m_mSecAttr; }
            set { m_mSecAttr = value; }
        }

        public List<SecBaseInfo> vRelateSecInfo
        {
            get { return m_vRelateSecInfo; }
            set { m_vRelateSecInfo = value; }
        }

        public List<SecStatusInfo> vStatusInfo
        {
            get { return m_vStatusInfo; }
            set { m_vStatusInfo = value; }
        }

        public List<PlateInfo> vPlateInfo
        {
            get { return m_vPlateInfo; }
            set { m_vPlateInfo = value; }
        }

        public SecCoordsInfo stSecCoordsInfo
        {
            get { return m_stSecCoordsInfo; }
            set { m_stSecCoordsInfo = value; }
        }

        /// <summary>
        /// Writes tags 0 to 8 into a nested encode stream built over _os. ReadFrom must read the
        /// same tags with the same types for a round trip to work.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos36337 = new ProtocolEncodeStream(_os);
            _tmpos36337.Write(this.m_sDtSecCode, 0);
            _tmpos36337.Write(this.m_sCHNShortName, 1);
            _tmpos36337.Write(this.m_stPlateInfo, 2);
            _tmpos36337.Write(this.m_vConcInfo, 3);
            _tmpos36337.Write(this.m_mSecAttr, 4);
            _tmpos36337.Write(this.m_vRelateSecInfo, 5);
            _tmpos36337.Write(this.m_vStatusInfo, 6);
            _tmpos36337.Write(this.m_vPlateInfo, 7);
            _tmpos36337.Write(this.m_stSecCoordsInfo, 8);
        }

        /// <summary>
        /// Each tag is read back into the field WriteTo wrote under it. Strings, lists and the map
        /// pass their current value into Read, while PlateInfo and SecCoordsInfo use the overload
        /// taking only the type and tag. A newly read sDtSecCode does not clear previously derived
        /// properties.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sDtSecCode = _is.Read(this.m_sDtSecCode, 0, false);
            this.m_sCHNShortName = _is.Read(this.m_sCHNShortName, 1, false);
            this.m_stPlateInfo = _is.Read<PlateInfo>(2, false);
            this.m_vConcInfo = _is.Read<ConcInfo>(this.m_vConcInfo, 3, false);
            this.m_mSecAttr = _is.Read<int, string>(this.m_mSecAttr, 4, false);
            this.m_vRelateSecInfo = _is.Read<SecBaseInfo>(this.m_vRelateSecInfo, 5, false);
            this.m_vStatusInfo = _is.Read<SecStatusInfo>(this.m_vStatusInfo, 6, false);
            this.m_vPlateInfo = _is.Read<PlateInfo>(this.m_vPlateInfo, 7, false);
            this.m_stSecCoordsInfo = _is.Read<SecCoordsInfo>(8, false);
        }

        /// <summary>
        /// Lists each serialized field under its property name at indent level _level; derived and
        /// view-state properties are not shown.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds36338 = new ProtocolDisplayer(_os, _level);
            _ds36338.Display(this.m_sDtSecCode, "sDtSecCode");
            _ds36338.Display(this.m_sCHNShortName, "sCHNShortName");
            _ds36338.Display(this.m_stPlateInfo, "stPlateInfo");
            _ds36338.Display(this.m_vConcInfo, "vConcInfo");
            _ds36338.Display(this.m_mSecAttr, "mSecAttr");
            _ds36338.Display(this.m_vRelateSecInfo, "vRelateSecInfo");
            _ds36338.Display(this.m_vStatusInfo, "vStatusInfo");
            _ds36338.Display(this.m_vPlateInfo, "vPlateInfo");
            _ds36338.Display(this.m_stSecCoordsInfo, "stSecCoordsInfo");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Within this class only the IsAdd and SelfStockButtonVisibility setters call this, and
        /// nothing is raised while no handler is attached.
        /// </summary>
        internal void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool _isAdd = true;
        public bool IsAdd
        {
            get { return _isAdd; }
            set
            {
                // Notifying only on a real change keeps bound views from receiving repeated events
                // for the same value.
                if (value != _isAdd)
                {
                    _isAdd = value;
                    OnPropertyChanged("IsAdd");
                }
            }
        }

        /// <summary>
        /// Starts at Visibility.Visible, the zero value of the WPF Visibility enum.
        /// </summary>
        private Visibility _selfStockButtonVisibility;
        public Visibility SelfStockButtonVisibility
        {
            get { return _selfStockButtonVisibility; }
            set
            {
                if (value != _selfStockButtonVisibility)
                {
                    _selfStockButtonVisibility = value;
                    OnPropertyChanged("SelfStockButtonVisibility");
                }
            }
        }

        /// <summary>
        /// Null until assigned; it is not serialized, displayed or change-notified, so bindings do
        /// not see a replacement list.
        /// </summary>
        private List<string> _completeSpelling;
        public List<string> CompleteSpelling
        {
            get { return _completeSpelling; }
            set { _completeSpelling = value; }
        }

        /// <summary>
        /// Same storage rules as CompleteSpelling.
        /// </summary>
        private List<string> _shortSpelling;
        public List<string> ShortSpelling
        {
            get { return _shortSpelling; }
            set { _shortSpelling = value; }
        }
    }
}
