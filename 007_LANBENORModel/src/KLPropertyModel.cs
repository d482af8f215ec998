/*
 * Adds a typed value to a setting row. PropertyValue is kept in step with the JSON text
 * PropertyValueStr through Newtonsoft.Json, next to a DefaultValue taken at construction and a
 * StoredValue snapshot taken by SetStoredValue. CompareWithStoredValue puts Status back to Default
 * when the current value equals the default (new rows) or the stored value (changed rows), so only
 * real differences stay pending. Values implementing IKLPropertyValue are cloned and compared
 * through that interface; other values are assigned and compared with Equals.
 */
namespace LANBENOR.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// K线设置属性数据表 框架,请勿使用注解
    /// </summary>
    /// <typeparam name="T">数据类型</typeparam>
    public abstract class KLPropertyModel<T> : KLPropertyBaseModel
    {
        /// <summary>
        /// 默认值
        /// </summary>
        private T mDefaultValue;

        /// <summary>
        /// 当前值
        /// </summary>
        private T mPropertyValue;

        /// <summary>
        /// 存储值
        /// </summary>
        private T mStoredValue;

        /// <summary>
        /// The set property default value
        /// </summary>
        public abstract void SetPropertyDefaultValue();

        /// <summary>
        /// Initializes a new instance of the <see cref="KLPropertyModel{T}"/>类的新实例。
        /// </summary>
        /// <param name="kLProperty">K线设置属性</param>
        public KLPropertyModel(KLPropertyEnum kLProperty) : base(kLProperty)
        {
            // Runs inside the constructor chain, before any subclass constructor body; the base
            // constructor has already set Added, so the JSON text written by the PropertyValue
            // setter leaves Status Added.
            this.SetPropertyDefaultValue();
            // A plain assignment, so a reference-type value is shared by DefaultValue and
            // PropertyValue; the line-type constructor clones instead.
            this.DefaultValue = this.PropertyValue;
            this.ActionStatus = ActionStatus.None;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KLPropertyModel{T}"/> 类的新实例。
        /// </summary>
        /// <param name="kLProperty">K线设置属性</param>
        /// <param name="lineType">K线类型</param>
        public KLPropertyModel(KLPropertyEnum kLProperty, E_K_LINE_TYPE lineType) : base(kLProperty)
        {
            // KLType is set first so SetPropertyDefaultValue can choose its defaults by line type.
            this.KLType = lineType;
            this.SetPropertyDefaultValue();

            if (PropertyValue is IKLPropertyValue)
            {
                // A clone keeps later edits to PropertyValue from changing DefaultValue.
                this.DefaultValue = (T)((IKLPropertyValue)this.PropertyValue).Clone();
            }
            else
            {
                this.DefaultValue = this.PropertyValue;
            }

            this.ActionStatus = ActionStatus.None;
        }

        /// <summary>
        /// 当前值
        /// </summary>
        public T PropertyValue
        {
            get
            {
                // Reparses when NeedUpdateValue is set, or when nothing is cached yet but text
                // exists. For a value type T such as bool or an enum the null test is always
                // false, so only the flag triggers a reparse.
                if (NeedUpdateValue || (mPropertyValue == null && PropertyValueStr != null))
                {
                    this.mPropertyValue = JsonConvert.DeserializeObject<T>(this.PropertyValueStr);
                }

                return this.mPropertyValue;
            }

            // Outside code sets the value through SetValue. The JSON text is written too, e.g.
            // true becomes "true", and that text change flags the row Updated unless it is Added.
            protected set
            {
                mPropertyValue = value;
                PropertyValueStr = JsonConvert.SerializeObject(this.mPropertyValue);
            }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        public T DefaultValue
        {
            get { return this.mDefaultValue; }
            protected set { this.mDefaultValue = value; }
        }

        /// <summary>
        /// 存储值
        /// </summary>
        public T StoredValue
        {
            get
            {
                // Filled from DefaultValue the first time it is read while unset. For a value type
                // the null test never passes, so StoredValue stays default(T), such as false or 0,
                // until something assigns it.
                if (mStoredValue == null)
                {
                    if (DefaultValue is IKLPropertyValue)
                    {
                        this.mStoredValue = (T)((IKLPropertyValue)this.DefaultValue).Clone();
                    }
                    else
                    {
                        this.mStoredValue = DefaultValue;
                    }
                }

                return this.mStoredValue;
            }

            set
            {
                this.mStoredValue = value;
            }
        }

        /// <summary>
        /// Sets the value
        /// </summary>
        /// <param name="propertyValue">The property value</param>
        /// <param name="windowInstanceName">The window instance name</param>
        /// <param name="l1MarketType">The l1 market type</param>
        /// <param name="zhanfaName">The zhanfa name</param>
        /// <param name="klType">The k type</param>
        /// <param name="isBigChart">The is big chart</param>
        /// <param name="isGlobal">The is global</param>
        /// <param name="secType">The sec type</param>
        /// <param name="marketType">The market type</param>
        public void SetValue(T propertyValue, string windowInstanceName, KLMarketTypeEnum l1MarketType,
            SignalGroupEnum zhanfaName, E_K_LINE_TYPE klType, bool isBigChart, bool isGlobal, E_SEC_TYPE secType, E_MARKET_TYPE marketType)
        {
            // The typed value is set first so its JSON is ready for the base SetValue, which then
            // finds the text unchanged; afterwards the status is settled against the default or
            // stored value.
            this.PropertyValue = propertyValue;
            base.SetValue(PropertyValueStr, windowInstanceName, l1MarketType, zhanfaName, klType, isBigChart, isGlobal, secType, marketType);

            this.CompareWithStoredValue();
        }

        /// <summary>
        /// 设置存储值的状态统计
        /// </summary>
        public void CompareWithStoredValue()
        {
            // Only Added and Updated rows are checked. Example: a new KLPropertyDailyLimit set to
            // Show matches its default Show and drops to Default; set to any other value it stays
            // Added.
            if (this.Status == KLPropertyStatusEnum.Added)
            {
                if (PropertyValue is IKLPropertyValue)
                {
                    if (DefaultValue is IKLPropertyValue)
                    {
                        if (((IKLPropertyValue)PropertyValue).Compare((IKLPropertyValue)DefaultValue))
                        {
                            Status = KLPropertyStatusEnum.Default;
                        }

                        // With both sides IKLPropertyValue the interface decides: equal drops the
                        // row to Default, unequal returns with the status unchanged.
                        return;
                    }
                }

                Status = this.PropertyValue.Equals(DefaultValue) ? KLPropertyStatusEnum.Default : KLPropertyStatusEnum.Added;
            }
            else if (this.Status == KLPropertyStatusEnum.Updated)
            {
                if (PropertyValue is IKLPropertyValue)
                {
                    if (StoredValue is IKLPropertyValue)
                    {
                        if (((IKLPropertyValue)PropertyValue).Compare((IKLPropertyValue)StoredValue))
                        {
                            Status = KLPropertyStatusEnum.Default;
                        }

                        return;
                    }
                }

                this.Status = this.PropertyValue.Equals(StoredValue) ? KLPropertyStatusEnum.Default : KLPropertyStatusEnum.Updated;
            }
        }

        /// <summary>
        /// 克隆自身
        /// </summary>
        /// <returns>返回克隆的对象</returns>
        public override IKLPropertyModel Clone()
        {
            // MemberwiseClone already copies every field, including ID, Status, StoredValue and
            // Updated subscribers. The assignments below reuse the same values, so no status
            // changes, and the IKLPropertyValue branches replace shared references with copies.
            KLPropertyModel<T> entity = (KLPropertyModel<T>)this.MemberwiseClone();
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
            if (this.PropertyValue is IKLPropertyValue)
            {
                entity.PropertyValue = (T)((IKLPropertyValue)this.PropertyValue).Clone();
            }
            else
            {
                entity.PropertyValue = this.PropertyValue;
            }

            if (this.DefaultValue is IKLPropertyValue)
            {
                entity.DefaultValue = (T)((IKLPropertyValue)this.DefaultValue).Clone();
            }
            else
            {
                entity.DefaultValue = this.DefaultValue;
            }

            return entity;
        }

        /// <summary>
        /// Compares the obj
        /// </summary>
        /// <param name="obj">The obj</param>
        /// <returns>True, if sucess</returns>
        public override bool Compare(IKLPropertyModel obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!base.Compare(obj))
            {
                return false;
            }

            // An object with another T fails this cast and compares unequal even when all base
            // fields match.
            KLPropertyModel<T> entity = obj as KLPropertyModel<T>;
            if (entity != null)
            {
                if (this.PropertyValue is IKLPropertyValue)
                {
                    if (entity.PropertyValue is IKLPropertyValue)
                    {
                        return ((IKLPropertyValue)this.PropertyValue).Compare((IKLPropertyValue)entity.PropertyValue);
                    }
                }

                return PropertyValue.Equals(entity.PropertyValue);
            }

            return false;
        }

        /// <summary>
        /// Sets the stored value
        /// </summary>
        public override void SetStoredValue()
        {
            // Cloned so that later edits to the current value leave the snapshot unchanged.
            if (PropertyValue is IKLPropertyValue)
            {
                this.StoredValue = (T)((IKLPropertyValue)this.PropertyValue).Clone();
                return;
            }

            this.StoredValue = this.PropertyValue;
        }
    }
}
