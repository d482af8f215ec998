/*
 * Holds the program's user settings in two in-memory lists of TUserParam records, one loaded from
 * the app-user local store and one from the global-user store, and fronts the K-line display
 * settings kept by KLSettingsFactory. Initialize loads both lists on a background task and then
 * sets a ManualResetEvent. The list readers GetLANBENORUserParams and GetGlobalUserParams wait on
 * that event, so Initialize must run first. Get methods read a record by name or ask the factory
 * for a value. Update methods either compare with the current value first or rely on the write
 * path skipping unchanged records. Writes go through AddOrUpdateSettingParam or
 * AddOrUpdateSettingGlobalParam, which match the record by module, line type, setting type and
 * name, change the list and its store, and raise ParamUpdated so listeners see the new value.
 */
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The constructor does nothing, so both lists stay empty and the gate stays closed until
    /// Initialize's task replaces the lists and sets the event.
    /// </summary>
    public class GlobalSettingsManager : Singleton<GlobalSettingsManager>
    {
        /// <summary>
        /// Carries module, K-line period, setting type and a TUserParam holding the new value as
        /// text. Every raise site copies the delegate to a local before the null check, so a
        /// handler removed between the check and the call cannot cause a null reference.
        /// </summary>
        public event EventHandler<SettingArgs> ParamUpdated;

        /// <summary>
        /// Per-user settings, written back through AddOrUpdateSettingParam. Initialize's task
        /// replaces this list wholesale, so other code should read it through
        /// GetLANBENORUserParams, which waits for loading, rather than through the field.
        /// </summary>
        private List<TUserParam> LANBENOR_UserParams = new List<TUserParam>();
        /// <summary>
        /// Global settings, written through AddOrUpdateSettingGlobalParam and read through
        /// GetGlobalUserParams for the same reason.
        /// </summary>
        private List<TUserParam> Global_UserParams = new List<TUserParam>();
        /// <summary>
        /// Starts unset and is set once, at the end of Initialize's task; as a manual-reset event
        /// it then stays signalled, so every later WaitOne returns at once.
        /// </summary>
        private ManualResetEvent manualEvent = new ManualResetEvent(false);

        #region 基础用户参数

        /// <summary>
        /// Where these names are used as ParamName, they are the lookup keys for stored records, so
        /// renaming one leaves existing stored values unreachable under the new name.
        /// </summary>
        public const string SETTING_CALL_AUCTION_DISPLAY = "call_auction_display";


        /// <summary>
        /// 多股K线的--隐藏竞价显示
        /// </summary>
        public const string SETTING_CALL_AUCTION_DISPLAY_MUTIPLE = "call_auction_display_mutiple";

        public const string SETTING_RESTORATION = "Restoration";

        public const string SETTING_KLINEFLOATING = "KLine_FloatingSetting";

        /// <summary>
        /// 涨跌幅显示
        /// </summary>
        public const string SETTING_DAILYLIMIT = "DailyLimit";

        /// <summary>
        /// 资讯挖掘显示
        /// </summary>
        public const string SETTING_INFORMATIONMINE = "InformationMine";

        public const string KLINE_ITEM_STYLE = "KlineItemStyle";

        public const string SETTING_SHORTWIZARD = "Setting_ShortWizard";

        /// <summary>
        /// Read and written as raw text in the per-user list; this class does not parse the value.
        /// </summary>
        public const string SETTING_INTRADAY = "setting_intraday";

        public const string SETTING_TRANSACTIONDETAIL = "setting_transactiondetail";

        public const string SETTING_MULTIPERIODCHART = "setting_multiperiodchart";

        public const string SETTING_MARKETINDEX = "setting_MarketIndex";

        /// <summary>
        /// 自动匹配-买点设置参考的交易天数
        /// </summary>
        public const string SETTING_HM_BUY_DAYS = "setting_HMBuyDays";

        /// <summary>
        /// 自动匹配-走势形态匹配 中的买点参考交易天数
        /// </summary>
        public const string SETTING_FM_BUY_DAYS = "setting_FMBuyDays";

        /// <summary>
        /// 自动匹配-短线精灵自选股高亮
        /// </summary>
        public const string SELF_STOCK_HIGH_LIGHT = "selfstockhightlight";

        /// <summary>
        /// This key and the next two are read and written only through the global list and the
        /// global store.
        /// </summary>
        public const string STEAR_IS_ENABLE_FILTEROVER = "stearisenablefilterover";

        public const string TRADE_NOTE_VERSION = "tradenoteversion";

        public const string RECURSIVE_LAYOUT = "recursivelayout";
        #endregion
        public GlobalSettingsManager()
        {
        }

        /// <summary>
        /// Both list readers block on manualEvent, and only this task sets it, so a getter called
        /// without Initialize having run waits indefinitely. A null result from either store
        /// becomes an empty list, so a successful load never leaves a reader with null.
        /// </summary>
        public void Initialize()
        {
            // 初始化读写用户配置缓存；
            Task.Run(() =>
            {
                // The field is assigned before the event is set, so a reader released by WaitOne
                // sees the loaded list, not the empty starting one.
                LANBENOR_UserParams = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TUserParam>();
                if (LANBENOR_UserParams == null) LANBENOR_UserParams = new List<TUserParam>();

                Global_UserParams = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TUserParam>();
                if (Global_UserParams == null) Global_UserParams = new List<TUserParam>();

                var formulaIndex = FormulaEditorCore.Instance.TrendIndexInfos;
                // Releases every caller waiting in the two list readers, and all later callers
                // pass straight through.
                manualEvent.Set();
            });
        }

        /// <summary>
        /// Blocks the calling thread until loading finishes, then returns the field's list itself;
        /// the write path Adds to this same list, so every reader shares one cache.
        /// </summary>
        internal List<TUserParam> GetLANBENORUserParams()
        {
            manualEvent.WaitOne();
            return LANBENOR_UserParams;
        }

        /// <summary>
        /// Same gate as the per-user reader, returning the global list.
        /// </summary>
        internal List<TUserParam> GetGlobalUserParams()
        {
            manualEvent.WaitOne();
            return Global_UserParams;
        }

        #region K线单体界面属性设置

        #region 竞价设置

        /// <summary>
        /// 切换K线周期时，竞价的显示开关也应该同步切换
        /// </summary>
        /// <param name="isMultipleStocks"></param>
        /// <param name="secType">证券类型</param>
        /// <param name="marketType">市场类型</param>
        /// <param name="klType">K线周期</param>
        /// <returns></returns>
        public CallAuctionDisplayEnum GetCallAuction(bool isMultipleStocks = false, E_SEC_TYPE secType = E_SEC_TYPE.stock,
            E_MARKET_TYPE marketType = E_MARKET_TYPE.SH, E_K_LINE_TYPE klType = E_K_LINE_TYPE.k5Min,
            SignalGroupEnum zhanfaName = SignalGroupEnum.Default, bool isBigKLineChart = true)
        {
            // With isMultipleStocks the multi-stock property is read without security or period
            // arguments and the method returns here; otherwise the per-security property below is
            // read.
            if (isMultipleStocks)
            {
                // 默认显示
                return Singleton<KLSettingsFactory>.Instance.GetPropertyValue<CallAuctionDisplayEnum>(KLPropertyEnum.CallAuctionDisplayMultiple,
                    (e) =>
                    {
                        // The callback given to the factory raises ParamUpdated only when it
                        // receives a KLPropertyMultipleStocksCallAuction; any other object is
                        // ignored. The event carries the property's own KLType and its value as
                        // text.
                        var property = e as KLPropertyMultipleStocksCallAuction;
                        if (property != null)
                        {
                            var ev = ParamUpdated;
                            if (ev != null)
                            {
                                ev.BeginInvokeEx(this,
                                    new SettingArgs(ModuleIdEnum.kLine, property.KLType, GlobalConfigTypeEnum.CallAuctionDisplay,
                                        new TUserParam { ParamValue = property.PropertyValue.ToString() }));
                            }
                        }
                    }, this);
            }

            // 根据K线周期获取配置
            return Singleton<KLSettingsFactory>.Instance.GetPropertyValue<CallAuctionDisplayEnum>(KLPropertyEnum.CallAuctionDisplay,
                (e) =>
                {
                    // Same callback shape as the multi-stock branch, matched on
                    // KLPropertyCallAuction instead.
                    var property = e as KLPropertyCallAuction;
                    if (property != null)
                    {
                        var ev = ParamUpdated;
                        if (ev != null)
                        {
                            ev.BeginInvokeEx(this,
                                new SettingArgs(ModuleIdEnum.kLine, property.KLType, GlobalConfigTypeEnum.CallAuctionDisplay,
                                    new TUserParam { ParamValue = property.PropertyValue.ToString() }));
                        }
                    }
                }, this, secType, marketType, E_K_LINE_TYPE.k1Day, zhanfaName, isBigKLineChart);
        }



        public bool IsShowCallAuction(DateTime dateTime, bool isMultiple = false,
            E_SEC_TYPE secType = E_SEC_TYPE.stock,
            E_MARKET_TYPE marketType = E_MARKET_TYPE.SH, E_K_LINE_TYPE klType = E_K_LINE_TYPE.k5Min,
            SignalGroupEnum zhanfaName = SignalGroupEnum.Default, bool isBigKLineChart = true)
        {
            var isShow = false;
            // The current setting decides the result; Show displays at any time of day.
            var callAuction = this.GetCallAuction(isMultiple, secType, marketType, klType, zhanfaName, isBigKLineChart);

            isShow = (callAuction == CallAuctionDisplayEnum.Show);

            // GroupShow on a single-stock chart shows the auction only from 09:14 up to but not
            // including 09:30: 09:14 and 09:29 give true, 09:13 and 09:30 give false. On a
            // multi-stock chart GroupShow skips this branch and returns isShow, which is false, so
            // there only Show displays.
            if (!isMultiple && callAuction == CallAuctionDisplayEnum.GroupShow)
            {
                if (dateTime.Hour == 9 && dateTime.Minute >= 14 && dateTime.Minute < 30)
                {
                    return true;
                }

                return false;
            }

            return isShow;
        }


        public bool UpdateCallAuction(CallAuctionDisplayEnum callAuctionDisplay,
            bool isMultipleStocks = false, E_SEC_TYPE secType = E_SEC_TYPE.stock,
            E_MARKET_TYPE marketType = E_MARKET_TYPE.SH, E_K_LINE_TYPE klType = E_K_LINE_TYPE.k5Min,
            SignalGroupEnum zhanfaName = SignalGroupEnum.Default, bool isBigKLineChart = true)
        {
            var isSuccess = false;

            // Reading first means an unchanged value returns false without touching the factory,
            // raising the event or logging.
            var callAuction = this.GetCallAuction(isMultipleStocks, secType, marketType, klType, zhanfaName, isBigKLineChart);

            // 属性设置发生变化时再执行
            if (callAuctionDisplay != callAuction)
            {
                // 根据分钟获取配置以K线周期为准
                if (isMultipleStocks)
                {
                    // 默认显示
                    Singleton<KLSettingsFactory>.Instance.SetPropertyValue(callAuctionDisplay,
                        KLPropertyEnum.CallAuctionDisplayMultiple, E_SEC_TYPE.stock, E_MARKET_TYPE.SH, E_K_LINE_TYPE.k1Day);

                    // This record only carries the change inside the event; it is not passed to
                    // AddOrUpdateSettingParam, so nothing is added to the user lists here. Its
                    // ParamName matches SETTING_CALL_AUCTION_DISPLAY_MUTIPLE.
                    TUserParam tUserParam = new TUserParam
                    {
                        ModuleId = ModuleIdEnum.All,
                        LineType = E_K_LINE_TYPE.k1Day,
                        SettingType = (int)GlobalConfigTypeEnum.CallAuctionDisplay,
                        ParamName = "call_auction_display_mutiple",
                        ParamValue = callAuctionDisplay.ToString()
                    };

                    var ev = this.ParamUpdated;
                    if (ev != null)
                    {
                        ev.BeginInvokeEx(this,
                            new SettingArgs(tUserParam.ModuleId, tUserParam.LineType, (GlobalConfigTypeEnum)tUserParam.SettingType,
                                tUserParam));
                    }

                    LoggerHelper.Logger.Info("多股竞价设置-" + callAuctionDisplay.ToString());

                }
                else
                {
                    // 默认显示
                    Singleton<KLSettingsFactory>.Instance.SetPropertyValue(callAuctionDisplay,
                        KLPropertyEnum.CallAuctionDisplay, secType, marketType, E_K_LINE_TYPE.k1Day, zhanfaName, isBigKLineChart);

                    // The single-stock branch raises no ParamUpdated of its own here; only the
                    // multi-stock branch does.
                    LoggerHelper.Logger.Info("竞价设置-" + callAuctionDisplay.ToString());
                }

                // True reports that the requested value differed from the current one and the
                // factory call returned.
                isSuccess = true;
            }

            return isSuccess;
        }

        #endregion

        #region K线复权

        /// <summary>
        /// 获取K线复权方式
        /// </summary>
        /// <returns></returns>
        public E_RESTORATION_TYPE GetRestoration()
        {
            // Reads the global, not per-security, restoration property. The callback raises
            // ParamUpdated with the property's period when the factory passes it a
            // KLPropertyRestoration.
            return Singleton<KLSettingsFactory>.Instance.GetGlobalPropertyValue<E_RESTORATION_TYPE>(KLPropertyEnum.restoration,
                (e) =>
                {
                    var property = e as KLPropertyRestoration;
                    if (property != null)
                    {
                        var ev = ParamUpdated;
                        if (ev != null)
                        {
                            ev.BeginInvokeEx(this,
                                new SettingArgs(ModuleIdEnum.kLine, property.KLType, GlobalConfigTypeEnum.Restoration,
                                    new TUserParam { ParamValue = property.PropertyValue.ToString() }));
                        }
                    }
                }, this);
        }

        /// <summary>
        /// 修改K线复权方式
        /// </summary>
        /// <param name="restoration"></param>
        /// <returns></returns>
        public bool UpdateRestoration(E_RESTORATION_TYPE restoration)
        {
            var isSuccess = false;

            // Comparing first makes a repeat request return false and raise nothing.
            var restoration1 = this.GetRestoration();

            // 属性设置发生变化时再执行
            if (restoration != restoration1)
            {
                Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(restoration, KLPropertyEnum.restoration);
                var ev = ParamUpdated;
                if (ev != null)
                {
                    // Announced with E_K_LINE_TYPE.All, because the value was set through the
                    // global property call rather than for one period.
                    ev.BeginInvokeEx(this,
                        new SettingArgs(ModuleIdEnum.kLine, E_K_LINE_TYPE.All, GlobalConfigTypeEnum.Restoration,
                            new TUserParam { ParamValue = restoration.ToString() }));
                }

                isSuccess = true;
            }

            return isSuccess;
        }

        #endregion

        #region IPO除权显示

        public int GetGapNum()
        {
            // Global property read the same way as the restoration setting, matching on
            // KLPropertyGapInfo.
            return Singleton<KLSettingsFactory>.Instance.GetGlobalPropertyValue<int>(KLPropertyEnum.GapInfo,
                (e) =>
                {
                    var property = e as KLPropertyGapInfo;
                    if (property != null)
                    {
                        var ev = ParamUpdated;
                        if (ev != null)
                        {
                            ev.BeginInvokeEx(this,
                                new SettingArgs(ModuleIdEnum.kLine, property.KLType, GlobalConfigTypeEnum.GapInfo,
                                    new TUserParam { ParamValue = property.PropertyValue.ToString() }));
                        }
                    }
                }, this);
        }

        /// <summary>
        /// IPO除权显示
        /// </summary>
        /// <param name="gapNum"></param>
        /// <returns></returns>
        public bool UpdateGapInfo(int gapNum)
        {
            bool isSuccess = false;

            // Only a different number reaches the factory; passing the current number returns
            // false.
            var gapNum1 = this.GetGapNum();

            // 属性设置发生变化时再执行
            if (gapNum != gapNum1)
            {
                Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(gapNum, KLPropertyEnum.GapInfo);
                var ev = ParamUpdated;
                if (ev != null)
                {
                    ev.BeginInvokeEx(this,
                        new SettingArgs(ModuleIdEnum.kLine, E_K_LINE_TYPE.All, GlobalConfigTypeEnum.GapInfo,
                            new TUserParam { ParamValue = gapNum.ToString() }));
                }

                isSuccess = true;
            }

            return isSuccess;
        }


        #endregion

        #region 首页智连页

        /// <summary>
        /// 获取短线精灵右下方股票池右击菜单-大盘指数数据
        /// </summary>
        /// <returns></returns>
        public string GetMarketIndexSetting()
        {
            // Takes the first record with this name, whatever its module or line type, and returns
            // null when the key was never stored.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_MARKETINDEX);
            if (tpParam != null)
            {
                return tpParam.ParamValue;
            }

            return null;
        }

        /// <summary>
        /// 更新短线精灵右下方股票池右击菜单-大盘指数数据
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool UpdateMarketIndexSetting(string setting)
        {
            // No pre-check here: AddOrUpdateSettingParam returns 0 when the stored record already
            // equals this one, so sending the same string again yields false.
            var marketIndexParam = new TUserParam
            {
                ModuleId = ModuleIdEnum.All,
                ParamName = SETTING_MARKETINDEX,
                ParamValue = setting
            };

            if (AddOrUpdateSettingParam(marketIndexParam) > 0) return true;
            else return false;
        }

        public int GetHMBuyDaysSetting()
        {
            // Takes the first per-user record with this name; 1 is returned when no record exists.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_HM_BUY_DAYS);
            if (tpParam != null)
            {
                // Convert.ToInt16 turns a null value into 0 and throws on text that is not a
                // number or lies outside -32768..32767, so a stored "40000" raises
                // OverflowException instead of returning.
                return Convert.ToInt16(tpParam.ParamValue);
            }

            return 1;
        }

        public int GetFMBuyDaysSetting()
        {
            // Same rules as GetHMBuyDaysSetting under its own key: default 1, Int16 conversion,
            // exceptions on bad text.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_FM_BUY_DAYS);
            if (tpParam != null)
            {
                return Convert.ToInt16(tpParam.ParamValue);
            }

            return 1;
        }

        public bool UpdateHMBuyDaysSetting(int hmBuyDays)
        {
            // Stored as decimal text, so the getter's Int16 conversion only reads back values from
            // -32768 to 32767.
            var parambuyHMDays = new TUserParam
            {
                ModuleId = ModuleIdEnum.All,
                ParamName = SETTING_HM_BUY_DAYS,
                ParamValue = hmBuyDays.ToString()
            };

            if (AddOrUpdateSettingParam(parambuyHMDays) > 0) return true;
            else return false;
        }

        public bool UpdateFMBuyDaysSetting(int fmBuyDays)
        {
            var parambuyFMDays = new TUserParam
            {
                ModuleId = ModuleIdEnum.All,
                ParamName = SETTING_FM_BUY_DAYS,
                ParamValue = fmBuyDays.ToString()
            };

            if (AddOrUpdateSettingParam(parambuyFMDays) > 0) return true;
            else return false;
        }

        /// <summary>
        /// 获取短线精灵右下方股票池右击菜单-多维诊股模块显示
        /// </summary>
        /// <returns></returns>
        public string GetMultiPeriodSetting()
        {
            // Raw text lookup by name; null when the record is absent.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_MULTIPERIODCHART);
            if (tpParam != null)
            {
                return tpParam.ParamValue;
            }

            return null;
        }

        /// <summary>
        /// 更新短线精灵右下方股票池右击菜单-多维诊股模块显示
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool UpdateMultiPeriodSetting(string setting)
        {
            var multiPeriodeParam = new TUserParam
            {
                ModuleId = ModuleIdEnum.All,
                ParamName = SETTING_MULTIPERIODCHART,
                ParamValue = setting
            };

            if (AddOrUpdateSettingParam(multiPeriodeParam) > 0) return true;
            else return false;
        }

        #endregion

        #region K线悬浮窗

        /// <summary>
        /// 获取K线悬浮窗自动退出方式
        /// </summary>
        /// <returns></returns>
        public E_FLOATINGWIN_DISPLAYWAY GetKLineFloatingSet()
        {
            // Global property read with the same callback pattern, matched on
            // KLPropertyFloatingSet.
            return Singleton<KLSettingsFactory>.Instance.GetGlobalPropertyValue<E_FLOATINGWIN_DISPLAYWAY>(KLPropertyEnum.KLine_FloatingSetting,
                (e) =>
                {
                    var property = e as KLPropertyFloatingSet;
                    if (property != null)
                    {
                        var ev = ParamUpdated;
                        if (ev != null)
                        {
                            ev.BeginInvokeEx(this,
                                new SettingArgs(ModuleIdEnum.kLine, property.KLType,
                                    GlobalConfigTypeEnum.KLine_FloatingSetting,
                                    new TUserParam { ParamValue = property.PropertyValue.ToString() }));
                        }
                    }
                }, this);
        }

        /// <summary>
        /// 更新K线悬浮窗显示方式
        /// </summary>
        /// <param name="floatingWay"></param>
        /// <returns></returns>
        public bool UpdateKLineFloatingSet(E_FLOATINGWIN_DISPLAYWAY floatingWay)
        {
            bool isSuccess = false;

            // An equal value returns false without writing or raising the event.
            var floatingWay1 = this.GetKLineFloatingSet();

            // 属性设置发生变化时再执行
            if (floatingWay != floatingWay1)
            {
                Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(floatingWay, KLPropertyEnum.KLine_FloatingSetting);
                var ev = ParamUpdated;
                if (ev != null)
                {
                    ev.BeginInvokeEx(this,
                        new SettingArgs(ModuleIdEnum.kLine, E_K_LINE_TYPE.All, GlobalConfigTypeEnum.KLine_FloatingSetting,
                            new TUserParam { ParamValue = floatingWay.ToString() }));
                }

                isSuccess = true;
            }

            return isSuccess;
        }

        #endregion

        #region 涨跌幅显示

        public E_DAILYLIMIT_TYPE GetDailyLimit()
        {
            // A missing record, or text that is neither an enum member name nor a number, falls
            // back to 涨停板.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_DAILYLIMIT);
            E_DAILYLIMIT_TYPE type;
            if (tpParam != null && Enum.TryParse(tpParam.ParamValue, out type))
            {
                return type;
            }

            return E_DAILYLIMIT_TYPE.涨停板;
        }

        public bool UpdateDailyLimit(E_DAILYLIMIT_TYPE type)
        {
            // Because a missing record reads as 涨停板, asking for 涨停板 before anything was stored
            // returns false and writes nothing.
            var type1 = this.GetDailyLimit();

            // 属性设置发生变化时再执行
            if (type != type1)
            {
                // SettingType 7 is part of the lookup key in AddOrUpdateSettingParam; a different
                // number would miss the stored record and insert a second one with the same name,
                // while the getter keeps reading whichever comes first.
                var tp = new TUserParam()
                {
                    ModuleId = ModuleIdEnum.All,
                    LineType = E_K_LINE_TYPE.k5Min,
                    SettingType = 7,
                    ParamName = SETTING_DAILYLIMIT,
                    ParamValue = type.ToString()
                };

                if (AddOrUpdateSettingParam(tp) > 0) return true;
            }

            return false;
        }

        #endregion

        #region 资讯挖掘显示

        public E_DAILYLIMIT_TYPE GetInformationMineType()
        {
            // Uses the same enum type and default as the daily-limit setting, under its own key.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_INFORMATIONMINE);
            E_DAILYLIMIT_TYPE type;
            if (tpParam != null && Enum.TryParse(tpParam.ParamValue, out type))
            {
                return type;
            }

            return E_DAILYLIMIT_TYPE.涨停板;
        }

        public bool UpdateInformationMine(E_DAILYLIMIT_TYPE type)
        {
            var type1 = this.GetInformationMineType();

            // 属性设置发生变化时再执行
            if (type != type1)
            {
                // SettingType 10 here is likewise part of the record's key, so it must stay the
                // same between writes for updates to find the existing record.
                var tp = new TUserParam()
                {
                    ModuleId = ModuleIdEnum.All,
                    LineType = E_K_LINE_TYPE.k5Min,
                    SettingType = 10,
                    ParamName = SETTING_INFORMATIONMINE,
                    ParamValue = type.ToString()
                };

                if (AddOrUpdateSettingParam(tp) > 0) return true;
            }

            return false;
        }

        #endregion

        #region 短线精灵

        public IntradaySetttingConfig GetShortWizardSetting(string name)
        {
            // The name is supplied by the caller, so any key can be read. A missing record or a
            // value rejected by IsNull gives null, and malformed JSON makes Json.NET throw.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == name);
            if (tpParam != null)
            {
                var json = tpParam.ParamValue;
                IntradaySetttingConfig info = null;
                if (!json.IsNull())
                {
                    info = JsonConvert.DeserializeObject<IntradaySetttingConfig>(json);
                }

                return info;
            }

            return null;
        }

        public bool UpdateShortWizardSetting(string name, IntradaySetttingConfig setting)
        {
            // Json.NET writes a null setting as the text null, which the getter turns back into
            // null.
            var json = JsonConvert.SerializeObject(setting);

            var shortWizardparam = new TUserParam
            {
                ModuleId = ModuleIdEnum.All,
                ParamName = name,
                ParamValue = json
            };

            // True when a record was inserted or changed; an unchanged JSON text returns false.
            if (AddOrUpdateSettingParam(shortWizardparam) > 0) return true;
            else return false;
        }

        /// <summary>
        /// 获取短线精灵右击菜单-短线精灵模块显示
        /// </summary>
        /// <returns></returns>
        public string GetShortWizardSetting()
        {
            // This overload reads the fixed SETTING_SHORTWIZARD key as raw text, without JSON
            // parsing.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_SHORTWIZARD);
            if (tpParam != null)
            {
                return tpParam.ParamValue;
            }

            return null;
        }

        /// <summary>
        /// 更新短线精灵右击菜单-短线精灵模块显示
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool UpdateShortWizardSetting(string setting)
        {
            var parameter = new TUserParam
            {
                ModuleId = ModuleIdEnum.All,
                ParamName = SETTING_SHORTWIZARD,
                ParamValue = setting
            };

            if (AddOrUpdateSettingParam(parameter) > 0) return true;
            else return false;
        }

        /// <summary>
        /// 获取短线精灵右击菜单-短线精灵图模块显示
        /// </summary>
        /// <returns></returns>
        public string GetIntradaySetting()
        {
            // Raw text under SETTING_INTRADAY; null when absent.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_INTRADAY);
            if (tpParam != null)
            {
                return tpParam.ParamValue;
            }

            return null;
        }

        /// <summary>
        /// 更新短线精灵右击菜单-短线精灵图模块显示
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool UpdateIntradaySetting(string setting)
        {
            // Same write path: only a new or changed value reports true.
            var parameter = new TUserParam
            {
                ModuleId = ModuleIdEnum.All,
                ParamName = SETTING_INTRADAY,
                ParamValue = setting
            };

            if (AddOrUpdateSettingParam(parameter) > 0) return true;
            else return false;
        }

        #endregion

        public string GetTransactionDetailSetting()
        {
            // Raw text lookup; null when absent.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == SETTING_TRANSACTIONDETAIL);
            if (tpParam != null)
            {
                return tpParam.ParamValue;
            }

            return null;
        }

        /// <summary>
        /// 获取自定义指数
        /// </summary>
        /// <returns></returns>
        public string GetTempDailyLimitParam()
        {
            // Looked up under DataCenterConfig.DB_Optional_CustomIndex rather than a constant of
            // this class.
            var tpParam = GetLANBENORUserParams().FirstOrDefault(p => p.ParamName == DataCenterConfig.DB_Optional_CustomIndex);
            if (tpParam != null)
            {
                return tpParam.ParamValue;
            }
            return null;
        }

        /// <summary>
        /// 更新短线精灵右下方股票池右击菜单-短线精灵模块显示
        /// 更新大单追穿块钱的金额
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool UpdateTransactionDetailSetting(string setting)
        {
            // Stored under ModuleIdEnum.PriceTickDetail with SettingType 8; both are part of the
            // record key, so a record with this name under another module is a separate record.
            var parameter = new TUserParam
            {
                ModuleId = ModuleIdEnum.PriceTickDetail,
                ParamName = SETTING_TRANSACTIONDETAIL,
                ParamValue = setting,
                SettingType = 8
            };

            if (AddOrUpdateSettingParam(parameter) > 0) return true;
            else return false;
        }

        #region 交易队列

        /// <summary>
        /// 获取交易队列参数
        /// </summary>
        public TUserParam GetTransQueueSetting()
        {
            // GetSettingParam returns the first per-user record named
            // DataCenterConfig.DB_TransQueue, or null when none exists.
            return GetSettingParam(ModuleIdEnum.kLine, E_K_LINE_TYPE.None, GlobalConfigTypeEnum.TransQueue, DataCenterConfig.DB_TransQueue);
        }

        /// <summary>
        /// 修改交易队列
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        public bool UpdateTransQueueSetting(string type, string value)
        {
            // Both parts are required: a null or empty type or value returns false before any
            // record is built.
            if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(value)) return false;

            // The type is kept in Remark next to the value under one fixed key, so there is one
            // queue record, not one per type.
            var parameter = new TUserParam
            {
                ModuleId = ModuleIdEnum.kLine,
                LineType = E_K_LINE_TYPE.None,
                SettingType = (int)GlobalConfigTypeEnum.TransQueue,
                ParamName = DataCenterConfig.DB_TransQueue,
                ParamValue = value,
                Remark = type
            };

            if (AddOrUpdateSettingParam(parameter) > 0) return true;
            return false;
        }

        #endregion

        public bool GetShowUpDown()
        {
            // Global boolean property read with the callback pattern, matched on
            // KLPropertyShowUpDown.
            return Singleton<KLSettingsFactory>.Instance.GetGlobalPropertyValue<bool>(KLPropertyEnum.ShowUpDown,
                (e) =>
                {
                    var property = e as KLPropertyShowUpDown;
                    if (property != null)
                    {
                        var ev = ParamUpdated;
                        if (ev != null)
                        {
                            ev.BeginInvokeEx(this,
                                new SettingArgs(ModuleIdEnum.kLine, property.KLType,
                                    GlobalConfigTypeEnum.ShowUpDown,
                                    new TUserParam { ParamValue = property.PropertyValue.ToString() }));
                        }
                    }
                }, this);
        }

        public bool UpdateShowUpDown(bool value)
        {
            bool isSuccess = false;

            // Comparing first makes a repeat request return false and raise nothing.
            var value1 = this.GetShowUpDown();

            if (value != value1)
            {
                Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(value, KLPropertyEnum.ShowUpDown);
                var ev = ParamUpdated;
                if (ev != null)
                {
                    ev.BeginInvokeEx(this,
                        new SettingArgs(ModuleIdEnum.kLine, E_K_LINE_TYPE.All, GlobalConfigTypeEnum.ShowUpDown,
                            new TUserParam { ParamValue = value.ToString() }));
                }

                isSuccess = true;
            }

            return isSuccess;
        }

        public bool GetHandOrAmountWay()
        {
            // Global boolean property under KLPropertyEnum.HandOrAmount, read the same way as
            // GetShowUpDown.
            return Singleton<KLSettingsFactory>.Instance.GetGlobalPropertyValue<bool>(KLPropertyEnum.HandOrAmount,
                (e) =>
                {
                    var property = e as KLPropertyShowUpDown;
                    if (property != null)
                    {
                        var ev = ParamUpdated;
                        if (ev != null)
                        {
                            ev.BeginInvokeEx(this,
                                new SettingArgs(ModuleIdEnum.kLine, property.KLType,
                                    GlobalConfigTypeEnum.HandOrAmount,
                                    new TUserParam { ParamValue = property.PropertyValue.ToString() }));
                        }
                    }
                }, this);
        }

        public bool UpdateHandOrAmountWay(bool value)
        {
            bool isSuccess = false;

            // Only a changed value is set and announced, with E_K_LINE_TYPE.All.
            var value1 = this.GetHandOrAmountWay();

            if (value != value1)
            {
                Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(value, KLPropertyEnum.HandOrAmount);
                var ev = ParamUpdated;
                if (ev != null)
                {
                    ev.BeginInvokeEx(this,
                        new SettingArgs(ModuleIdEnum.kLine, E_K_LINE_TYPE.All, GlobalConfigTypeEnum.HandOrAmount,
                            new TUserParam { ParamValue = value.ToString() }));
                }

                isSuccess = true;
            }

            return isSuccess;
        }

        #endregion

        #region 数据库连接方法

        #region Add/Update/Query

        /// <summary>
        /// 根据键值，添加/更新 设置参数记录
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        private int AddOrUpdateSettingParam(string paramName, string paramValue, string remark)
        {
            // These convenience overloads build a TUserParam with ModuleIdEnum.All and hand it to
            // the record overload; an empty name returns 0 and stores nothing.
            if (String.IsNullOrEmpty(paramName)) return 0;

            var param = new TUserParam();
            param.ModuleId = ModuleIdEnum.All;
            param.LineType = E_K_LINE_TYPE.None;
            param.ParamName = paramName;
            param.ParamValue = paramValue;
            param.Remark = remark;

            return this.AddOrUpdateSettingParam(param);
        }


        private int AddOrUpdateSettingParam(bool isMultipleStocks, string paramName, string paramValue, string remark)
        {
            if (String.IsNullOrEmpty(paramName)) return 0;

            // Multi-stock settings are keyed under k1Day and single-stock ones under k5Min:
            // isMultipleStocks true stores with k1Day, false with k5Min.
            var lineType = isMultipleStocks ? E_K_LINE_TYPE.k1Day : E_K_LINE_TYPE.k5Min;

            var param = new TUserParam();
            param.ModuleId = ModuleIdEnum.All;
            param.LineType = lineType;
            param.ParamName = paramName;
            param.ParamValue = paramValue;
            param.Remark = remark;

            return this.AddOrUpdateSettingParam(param);
        }

        private int AddOrUpdateSettingParam(E_K_LINE_TYPE lineType, string paramName, string paramValue, string remark)
        {
            if (String.IsNullOrEmpty(paramName)) return 0;

            var param = new TUserParam();
            param.ModuleId = ModuleIdEnum.All;
            param.LineType = lineType;
            param.ParamName = paramName;
            param.ParamValue = paramValue;
            param.Remark = remark;

            return this.AddOrUpdateSettingParam(param);
        }

        /// <summary>
        /// 根据键值，添加/更新 设置参数记录
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="lineType"></param>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        private int AddOrUpdateSettingParam(ModuleIdEnum moduleId, E_K_LINE_TYPE lineType, string paramName,
            string paramValue, string remark)
        {
            // Builds the key from all the parts given and hands it to the record overload.
            var param = new TUserParam { ModuleId = moduleId, LineType = lineType, ParamName = paramName, ParamValue = paramValue, Remark = remark };
            return AddOrUpdateSettingParam(param);
        }

        /// <summary>
        /// 根据类型得到 设置参数 值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        private string GetSettingParamValue(GlobalConfigTypeEnum type, string paramValue)
        {
            // An empty name yields null without searching; otherwise the search uses
            // ModuleIdEnum.All and E_K_LINE_TYPE.None.
            if (String.IsNullOrEmpty(paramValue)) return null;

            return GetSettingParamValue(ModuleIdEnum.All, E_K_LINE_TYPE.None, type, paramValue);
        }

        private string GetSettingParamValue(bool isMultipleStocks, GlobalConfigTypeEnum type, string paramValue)
        {
            if (String.IsNullOrEmpty(paramValue)) return null;

            // Same period mapping as the write overload: true gives k1Day, false gives k5Min.
            var lineType = isMultipleStocks ? E_K_LINE_TYPE.k1Day : E_K_LINE_TYPE.k5Min;
            return GetSettingParamValue(ModuleIdEnum.All, lineType, type, paramValue);
        }

        /// <summary>
        /// 根据类型得到 设置参数 值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        private string GetSettingParamValue(E_K_LINE_TYPE lineType, GlobalConfigTypeEnum type, string paramValue)
        {
            if (String.IsNullOrEmpty(paramValue)) return null;

            return GetSettingParamValue(ModuleIdEnum.All, lineType, type, paramValue);
        }

        /// <summary>
        /// 根据模块Id、线类型等参数 得到 对应的 设置参数 值
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="lineType"></param>
        /// <param name="type"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        private string GetSettingParamValue(ModuleIdEnum moduleId, E_K_LINE_TYPE lineType, GlobalConfigTypeEnum type, string paramValue)
        {
            if (String.IsNullOrEmpty(paramValue)) return null;

            // Returns the found record's value, or null when no record matches.
            var param = GetSettingParam(moduleId, lineType, type, paramValue);
            return param?.ParamValue;
        }

        private int AddOrUpdateSettingParam(TUserParam param)
        {
            // A null record returns 0, which the Update methods read as failure.
            if (param == null) return 0;

            // Ensures a list exists; the lookup below still waits for Initialize through
            // GetLANBENORUserParams.
            if (this.LANBENOR_UserParams == null)
            {
                this.LANBENOR_UserParams = new List<TUserParam>();
            }

            // The record is found by its key (module, line type, setting type, name); a new value
            // updates it, and only a key not yet stored is inserted.
            var query = this.GetLANBENORUserParams().FirstOrDefault(p => p.ModuleId == param.ModuleId && p.LineType == param.LineType && p.SettingType == param.SettingType && p.ParamName == param.ParamName);
            // No record has this key, so param itself joins the shared list and becomes the cached
            // record.
            if (query == null)
            {
                this.GetLANBENORUserParams().Add(param);

                // Listeners are told about the new record before the store insert runs.
                var ev = ParamUpdated;
                if (ev != null)
                {
                    ev.BeginInvokeEx(this,
                        new SettingArgs(param.ModuleId, param.LineType, (GlobalConfigTypeEnum)param.SettingType, param));
                }

                // The new row's identity is kept, so a later change updates this row; callers treat
                // a value above 0 as success.
                param.ID = DataCenterContext.Get<IAppUserLocalDataService>().InsertIdentityItem<TUserParam>(param);
                return param.ID;
            }
            else
            {
                // Equals compares the value and remark too, so an unchanged record is not written.
                if (!query.Equals(param))
                {
                    // From here the cached record, not param, is what gets announced and written.
                    query.SetValue(param);

                    var ev = ParamUpdated;
                    if (ev != null)
                    {
                        ev.BeginInvokeEx(this,
                            new SettingArgs(query.ModuleId, query.LineType, (GlobalConfigTypeEnum)query.SettingType, query));
                    }

                    // Returns the store's update result; callers treat a value above 0 as success.
                    return DataCenterContext.Get<IAppUserLocalDataService>().UpdateTable<TUserParam>(query);
                }
            }

            // Reached when the stored record already equals param: nothing is written or raised,
            // and callers report false.
            return 0;
        }

        /// <summary>
        /// 查询参数
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="lineType"></param>
        /// <param name="type"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        private TUserParam GetSettingParam(ModuleIdEnum moduleId, E_K_LINE_TYPE lineType, GlobalConfigTypeEnum type, string paramValue)
        {
            // Matches ParamName against the paramValue argument and returns the first such record,
            // or null when none exists.
            if (this.GetLANBENORUserParams() != null)
            {
                var param = this.GetLANBENORUserParams()
                    .FirstOrDefault(p => p.ParamName == paramValue);
                if (param != null)
                {
                    return param;
                }
            }

            return null;
        }


        public bool GetSelfStockHighLight()
        {
            // Read from the global list. An absent record, or text bool.TryParse rejects (it
            // accepts true or false in any case), gives false.
            var tpParam = GetGlobalUserParams().FirstOrDefault(p => p.ParamName == SELF_STOCK_HIGH_LIGHT);
            bool isOpen;
            if (tpParam != null && bool.TryParse(tpParam.ParamValue, out isOpen))
            {
                return isOpen;
            }
            return false;
        }

        public bool UpdateSelfStockHighLight(bool isEnable)
        {
            // False is also the default, so enabling is the first change that stores a record, and
            // disabling before then returns false.
            var isSelfStockHighLight = this.GetSelfStockHighLight();

            // 属性设置发生变化时再执行
            if (isEnable != isSelfStockHighLight)
            {
                // The key uses GlobalConfigTypeEnum.SelfStockHightLight with ModuleIdEnum.All and
                // E_K_LINE_TYPE.None, and every write must keep these the same to update the same
                // record.
                var tp = new TUserParam()
                {
                    ModuleId = ModuleIdEnum.All,
                    LineType = E_K_LINE_TYPE.None,
                    SettingType = (int)GlobalConfigTypeEnum.SelfStockHightLight,
                    ParamName = SELF_STOCK_HIGH_LIGHT,
                    ParamValue = isEnable.ToString()
                };

                // Written through the global path, so the record lands in the global list and
                // store, not the per-user ones.
                if (AddOrUpdateSettingGlobalParam(tp) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        public string GetStearFilterOver()
        {
            // An absent record reads as an empty string.
            var tpParam = GetGlobalUserParams().FirstOrDefault(p => p.ParamName == STEAR_IS_ENABLE_FILTEROVER);
            if(tpParam != null)
            {
                return tpParam.ParamValue;
            }
            return string.Empty;
        }

        public bool UpdateStearFilterOver(string value)
        {
            var isEnable = this.GetStearFilterOver();
            // Because absence reads as empty, updating to an empty string before any record exists
            // returns false and stores nothing; null differs from the empty string and is passed
            // on.
            if(value != isEnable)
            {
                var tp = new TUserParam()
                {
                    ModuleId = ModuleIdEnum.All,
                    LineType = E_K_LINE_TYPE.None,
                    SettingType = 15,
                    ParamName = STEAR_IS_ENABLE_FILTEROVER,
                    ParamValue = value
                };

                if (AddOrUpdateSettingGlobalParam(tp) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 更新系统全局的参数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private int AddOrUpdateSettingGlobalParam(TUserParam param)
        {
            // Same steps as AddOrUpdateSettingParam, applied to the global list and
            // IGlobalUserLocalDataService.
            if (param == null) return 0;

            if (this.Global_UserParams == null)
            {
                this.Global_UserParams = new List<TUserParam>();
            }

            // Found by its key (module, line type, setting type, name), as the per-user path does.
            var query = this.GetGlobalUserParams().FirstOrDefault(p => p.ModuleId == param.ModuleId && p.LineType == param.LineType && p.SettingType == param.SettingType && p.ParamName == param.ParamName);
            if (query == null)
            {
                // param joins the shared global list before the store insert, so readers see it at
                // once.
                this.GetGlobalUserParams().Add(param);

                var ev = ParamUpdated;
                if (ev != null)
                {
                    ev.BeginInvokeEx(this,
                        new SettingArgs(param.ModuleId, param.LineType, (GlobalConfigTypeEnum)param.SettingType, param));
                }

                // The row's identity is kept, so a later change updates this row.
                param.ID = DataCenterContext.Get<IGlobalUserLocalDataService>().InsertIdentityItem<TUserParam>(param);
                // The store's identity goes back onto the cached record and is returned; above 0
                // counts as success.
                return param.ID;
            }
            else
            {
                if (!query.Equals(param))
                {
                    query.SetValue(param);

                    var ev = ParamUpdated;
                    if (ev != null)
                    {
                        ev.BeginInvokeEx(this,
                            new SettingArgs(query.ModuleId, query.LineType, (GlobalConfigTypeEnum)query.SettingType, query));
                    }

                    // The cached record is written; callers treat a result above 0 as success.
                    return DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TUserParam>(query);
                }
            }

            // Unchanged record: nothing written or raised.
            return 0;
        }

        #endregion

        public int GetTradeNoteVersion()
        {
            var tpParam = GetGlobalUserParams().FirstOrDefault(p => p.ParamName == TRADE_NOTE_VERSION);
            // -1 means no record. A record whose text is not an integer gives 0, because
            // int.TryParse sets its out value to 0 when it fails.
            int version = -1;
            if (tpParam != null)
            {
                int.TryParse(tpParam.ParamValue, out version);
                return version;
            }
            return version;
        }

        /// <summary>
        /// 更新系统全局的参数
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool UpdateTradeNoteVersion(int version)
        {
            int ver = GetTradeNoteVersion();
            // Exceptions from the comparison and write are logged and the method returns false;
            // the read above sits outside this try.
            try
            {
                if (ver != version)
                {

                    // Shares GlobalConfigTypeEnum.Note as its setting type with RECURSIVE_LAYOUT;
                    // only the names keep the two keys apart.
                    var tp = new TUserParam()
                    {
                        ModuleId = ModuleIdEnum.All,
                        LineType = E_K_LINE_TYPE.None,
                        SettingType = (int)GlobalConfigTypeEnum.Note,
                        ParamName = TRADE_NOTE_VERSION,
                        ParamValue = version.ToString()
                    };

                    if (AddOrUpdateSettingGlobalParam(tp) > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Logger.Error(e);
            }

            return false;
        }

        public bool GetRecursiveLayout()
        {
            var tpParam = GetGlobalUserParams().FirstOrDefault(p => p.ParamName == RECURSIVE_LAYOUT);
            // Absent or unparsable text reads as false, since bool.TryParse leaves its out value
            // false when it fails.
            bool isColl = false;
            if (tpParam != null)
            {
                bool.TryParse(tpParam.ParamValue, out isColl);
                return isColl;
            }
            return isColl;
        }

        /// <summary>
        /// 更新系统全局的参数
        /// </summary>
        /// <param name="isColl"></param>
        /// <returns></returns>
        public bool UpdateRecursiveLayout(bool isColl)
        {
            try
            {
                // Here the read is inside the try, so its exceptions are logged too and the method
                // returns false.
                var isC = GetRecursiveLayout();
                if(isC != isColl)
                {
                    // Stored as True or False text, which the getter's bool.TryParse reads back.
                    var tp = new TUserParam()
                    {
                        ModuleId = ModuleIdEnum.All,
                        LineType = E_K_LINE_TYPE.None,
                        SettingType = (int)GlobalConfigTypeEnum.Note,
                        ParamName = RECURSIVE_LAYOUT,
                        ParamValue = isColl.ToString()
                    };

                    // True only when the global path inserted or changed the record.
                    if (AddOrUpdateSettingGlobalParam(tp) > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
            }

            return false;
        }
        #endregion
    }
}
