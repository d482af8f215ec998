/*
 * A K-line chart setting row stored by SqlSugar in table TKLPropertySettings, keyed by an
 * auto-increment ID and described by property name, window, market, line type and chart flags,
 * with the value kept as text. Most setters, on a real change, call ResetStatus, which moves
 * Status to Updated unless the row is still Added, so Status tracks which rows need writing.
 * CopyFrom, Clone, SetValue and Compare move or match these fields as a group, and the virtual
 * SetStoredValue lets the typed subclass snapshot its value after a copy.
 */
namespace LANBENOR.Model
{
    using SqlSugar;

    /// <summary>
    /// K线设置属性数据表
    /// </summary>
    [SugarTable("TKLPropertySettings")]
    public class KLPropertyBaseModel : IKLPropertyModel
    {
        #region param define
        /// <summary>
        /// 是否需要刷新当前值PropertyValue
        /// </summary>
        protected bool NeedUpdateValue = false;
        /// <summary>
        /// Starting values for a fresh row are Stocks and E_KLT_DAY, with both flags below false; a
        /// setter handed these same values makes no status change.
        /// </summary>
        private KLMarketTypeEnum mL1MarketType = KLMarketTypeEnum.Stocks;

        private E_K_LINE_TYPE mKLType = E_K_LINE_TYPE.E_KLT_DAY;
        /// <summary>
        /// ActionStatus and Status carry IsIgnore, so SqlSugar maps no column for them and they
        /// exist only in memory.
        /// </summary>
        private ActionStatus mActionStatus;
        private KLPropertyStatusEnum mStatus;
        private int mID;
        private KLPropertyEnum mPropertyName;
        private string mPropertyValueStr;
        private string mWindowInstanceName;
        private SignalGroupEnum mZhanfaName;

        private bool mIsBigChart = false;

        private bool mIsGlobal = false;
        private string mIndexName;
        private string mField1;
        private E_SEC_TYPE mSecType;
        private E_MARKET_TYPE mMarketType;

        /// <summary>
        /// 初始化 <see cref="KLPropertyBaseModel"/> 类的新实例。
        /// </summary>
        /// <param name="kLProperty">The k line property</param>
        public KLPropertyBaseModel(KLPropertyEnum kLProperty)
        {
            // PropertyName's setter never touches Status, so the order here does not matter; the
            // row starts Added, and ResetStatus keeps it Added through later setter calls.
            this.PropertyName = kLProperty;
            this.Status = KLPropertyStatusEnum.Added;
        }

        /// <summary>
        /// 初始化 <see cref="KLPropertyBaseModel"/> 类的新实例。
        /// </summary>
        public KLPropertyBaseModel()
        {
            // A row built with no arguments starts in Default, so the first real change to a
            // tracked field moves it to Updated.
            this.Status = KLPropertyStatusEnum.Default;
        }
        #endregion
        #region property define
        /// <summary>
        /// 绑定对象的状态标识
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public ActionStatus ActionStatus
        {
            get { return this.mActionStatus; }
            set { this.mActionStatus = value; }
        }

        /// <summary>
        /// 标记对象的DML状态
        /// 默认为空，不需要DML
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public KLPropertyStatusEnum Status
        {
            get { return this.mStatus; }
            set { this.mStatus = value; }
        }

        /// <summary>
        /// ID(自增长)
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true, IsNullable = false)]
        public int ID
        {
            get { return this.mID; }
            set { this.mID = value; }
        }

        /// <summary>
        /// 属性名称
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public KLPropertyEnum PropertyName
        {
            get { return this.mPropertyName; }
            set { this.mPropertyName = value; }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        [SugarColumn(Length = 256, IsNullable = false)]
        public string PropertyValueStr
        {
            get { return this.mPropertyValueStr; }
            set
            {
                // Assigning the same text stores nothing and changes no status. Example: a Default
                // row set to "1" becomes Updated; setting "1" again changes nothing.
                if (value != this.mPropertyValueStr)
                {
                    this.mPropertyValueStr = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 窗口实例唯一描述
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string WindowInstanceName
        {
            get { return this.mWindowInstanceName; }
            set
            {
                if (value != this.mWindowInstanceName)
                {
                    this.mWindowInstanceName = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 关联L1行情市场类型
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public KLMarketTypeEnum L1MarketType
        {
            get { return this.mL1MarketType; }
            set
            {
                if (value != this.mL1MarketType)
                {
                    this.mL1MarketType = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 关联的窗口组标签
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public SignalGroupEnum ZhanfaName
        {
            get { return this.mZhanfaName; }
            set
            {
                if (value != this.mZhanfaName)
                {
                    this.mZhanfaName = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// K线类型 分时、日线
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public E_K_LINE_TYPE KLType
        {
            get { return this.mKLType; }
            set
            {
                if (value != this.mKLType)
                {
                    this.mKLType = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 是否大图
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public bool IsBigChart
        {
            get { return this.mIsBigChart; }
            set
            {
                if (value != this.mIsBigChart)
                {
                    this.mIsBigChart = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 是否全局配置
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public bool IsGlobal
        {
            get { return this.mIsGlobal; }
            set
            {
                if (value != this.mIsGlobal)
                {
                    this.mIsGlobal = value;
                    ResetStatus();
                }
            }
        }
        #endregion

        #region methods define
        /// <summary>
        /// 生成对象
        /// </summary>
        /// <returns>返回生成的IKLPropertyModel对象</returns>
        public IKLPropertyModel GenerateObject()
        {
            // The factory always gets E_TREND here, so a type whose defaults depend on line type,
            // such as KLPropertyIndexWindsNum, builds its DefaultValue for E_TREND even though
            // CopyFrom then sets KLType from this row.
            IKLPropertyModel entity = KLPropertyFactory.CreateKLProperty(this.PropertyName, E_K_LINE_TYPE.E_TREND);
            // Copying with the value also marks the new object to reparse PropertyValue from the
            // text, and snapshots that value as its stored value.
            entity.CopyFrom(this, true);
            // CopyFrom brings over this row's Status and may then flip it to Updated when the text
            // changes, so Status is forced to Default afterwards, leaving the generated object
            // with nothing pending.
            entity.Status = KLPropertyStatusEnum.Default;

            return entity;
        }

        /// <summary>
        /// The set value
        /// </summary>
        /// <param name="propertyValueStr">The property value str</param>
        /// <param name="windowInstanceName">The window instance name</param>
        /// <param name="l1MarketType">The l1 market type</param>
        /// <param name="zhanfaName">The zhanfa name</param>
        /// <param name="klType">The k type</param>
        /// <param name="isBigChart">The is big chart</param>
        /// <param name="isGlobal">The is global</param>
        /// <param name="secType">The sec type</param>
        /// <param name="marketType">The market type</param>
        public void SetValue(string propertyValueStr, string windowInstanceName, KLMarketTypeEnum l1MarketType,
            SignalGroupEnum zhanfaName, E_K_LINE_TYPE klType, bool isBigChart, bool isGlobal, E_SEC_TYPE secType, E_MARKET_TYPE marketType)
        {
            // Each assignment goes through its setter, so only fields that really change call
            // ResetStatus; Field1 and IndexName are not set here.
            PropertyValueStr = propertyValueStr;
            WindowInstanceName = windowInstanceName;
            L1MarketType = l1MarketType;
            ZhanfaName = zhanfaName;
            KLType = klType;
            IsBigChart = isBigChart;
            IsGlobal = isGlobal;
            SecType = secType;
            MarketType = marketType;
        }

        /// <summary>
        /// Copy属性的值
        /// </summary>
        /// <param name="model">The model</param>
        /// <param name="needCopyValue">如果需要拷贝PropertyValueStr，记得将NeedUpdateValue=true,以便重新从第三项中解析PropertyValue</param>
        public void CopyFrom(IKLPropertyModel model, bool needCopyValue = false)
        {
            // A null model is ignored: nothing is copied and SetStoredValue is not called.
            if (model == null)
            {
                return;
            }

            this.PropertyName = model.PropertyName;
            this.WindowInstanceName = model.WindowInstanceName;
            this.L1MarketType = model.L1MarketType;
            this.ZhanfaName = model.ZhanfaName;
            this.KLType = model.KLType;
            this.IsBigChart = model.IsBigChart;
            this.IsGlobal = model.IsGlobal;
            this.SecType = model.SecType;
            this.MarketType = model.MarketType;
            this.Field1 = model.Field1;
            this.IndexName = model.IndexName;
            // Status and ID are copied before the value text, so a text change below can still
            // move a copied Default or Updated status to Updated, while a copied Added stays
            // Added.
            this.Status = model.Status;
            this.ID = model.ID;

            if (needCopyValue)
            {
                // When the text holds all of close, low and open, the ",close" and ",open" pieces
                // are stripped. Example: "a,close,low,open" becomes "a,low"; text missing any of
                // the three, such as "close,open", is copied as is.
                if (model.PropertyValueStr.Contains("close") &&
                    model.PropertyValueStr.Contains("low") &&
                    model.PropertyValueStr.Contains("open"))
                {
                    //这几个属性默认包含在串里，不需要，不然会出现多一份的问题
                    this.PropertyValueStr = model.PropertyValueStr.Replace(",close", string.Empty)
                        .Replace(",open", string.Empty);
                }
                else
                {
                    this.PropertyValueStr = model.PropertyValueStr;
                }

                // Set only when the text was copied; while it is true, the typed PropertyValue
                // getter reparses the text on every read instead of using a cached value.
                this.NeedUpdateValue = true;
            }

            // Runs whether or not the value was copied; the base version does nothing, and the
            // typed subclass snapshots PropertyValue.
            this.SetStoredValue();
        }

        /// <summary>
        /// Sets the stored value
        /// </summary>
        public virtual void SetStoredValue()
        {
        }

        /// <summary>
        /// 属性值更新后通知订阅者
        /// </summary>
        public event System.Action<IKLPropertyModel> Updated;

        /// <summary>
        /// 触发 Updated
        /// </summary>
        public void NotifyUpdate()
        {
            // Raises Updated with this object as the argument; with no subscriber nothing happens.
            this.Updated?.Invoke(this);
        }

        /// <summary>
        /// 克隆自身
        /// </summary>
        /// <returns>返回克隆的对象</returns>
        public virtual IKLPropertyModel Clone()
        {
            // The parameterless constructor starts the clone in Default, and each copied setter
            // that changes a field moves it to Updated, so a clone with any non-initial field ends
            // up Updated. ID, Status and ActionStatus are not copied.
            KLPropertyBaseModel entity = new KLPropertyBaseModel();
            
            entity.PropertyName = this.PropertyName;
            entity.WindowInstanceName = this.WindowInstanceName;
            entity.L1MarketType = this.L1MarketType;
            entity.ZhanfaName = this.ZhanfaName;
            entity.KLType = this.KLType;
            entity.IsBigChart = this.IsBigChart;
            entity.IsGlobal = this.IsGlobal;
            entity.SecType = this.SecType;
            entity.MarketType = this.MarketType;
            entity.PropertyValueStr = this.PropertyValueStr;
            entity.Field1 = this.Field1;
            entity.IndexName = this.IndexName;

            return entity;
        }

        /// <summary>
        /// Compares the obj
        /// </summary>
        /// <param name="obj">The obj</param>
        /// <returns>True, if sucess</returns>
        public virtual bool Compare(IKLPropertyModel obj)
        {
            if (obj == null)
            {
                return false;
            }

            // IsGlobal, ID, Status and the value text are left out, so two rows that differ only
            // in those compare equal here.
            return PropertyName == obj.PropertyName && 
                WindowInstanceName == obj.WindowInstanceName &&
                L1MarketType == obj.L1MarketType &&
                ZhanfaName == obj.ZhanfaName &&
                KLType == obj.KLType &&
                IsBigChart == obj.IsBigChart &&
                SecType == obj.SecType &&
                MarketType == obj.MarketType &&
                Field1 == obj.Field1 && 
                IndexName == obj.IndexName;
        }
        #endregion
        /// <summary>
        /// 指标名称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string IndexName
        {
            get
            {
                return this.mIndexName;
            }

            set
            {
                // Field1 and IndexName take part in CopyFrom, Clone and Compare but are not set by
                // SetValue.
                if (value != this.mIndexName)
                {
                    this.mIndexName = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 备用字段   vol=手  amount=成交额
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string Field1
        {
            get
            {
                return this.mField1;
            }

            set
            {
                if (value != this.mField1)
                {
                    this.mField1 = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 市场类型 沪深，股指，港股
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public E_SEC_TYPE SecType
        {
            get
            {
                return this.mSecType;
            }

            set
            {
                if (value != this.mSecType)
                {
                    this.mSecType = value;
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// 市场类型
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public E_MARKET_TYPE MarketType
        {
            get
            {
                return this.mMarketType;
            }

            set
            {
                if (value != this.mMarketType)
                {
                    this.mMarketType = value;
                    ResetStatus();
                }
            }
        }

        #region methods define
        /// <summary>
        /// 重置状态属性
        /// </summary>
        private void ResetStatus()
        {
            // An Added row stays Added through any number of changes; Default and Updated rows
            // both become Updated.
            if (this.Status == KLPropertyStatusEnum.Added)
            {
                return;
            }

            this.Status = KLPropertyStatusEnum.Updated;
        }
        #endregion
    }
}
