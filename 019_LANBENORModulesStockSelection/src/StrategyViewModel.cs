/*
 * Loads the stock-selection screens' data from the condition-select service and the user's local
 * store, and publishes it to observable collections for binding. The constructor sends two
 * asynchronous requests. The factor request (class 1) fills _cacheConditons and the two
 * condition-search lists, and then runs InitMyStrategys. The quota request (class 0) builds the
 * strategy categories. Each result is built on the callback thread and applied through
 * Application.Current.Dispatcher. A user strategy stores its conditions as a string that
 * GetConditionsStr writes and GetConditions reads back, and the cache must be filled before that
 * string or the permission checks can resolve condition IDs.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Modules.StockSelection.Properties;
using LANBENOR.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Threading;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// Names the sub-panel that NavigationModule passes on to the Navigation handler.
    /// </summary>
    public enum SelectionModule
    {
        /// <summary>
        /// 我的策略
        /// </summary>
        MyStrategy,

        /// <summary>
        /// 选股面板
        /// </summary>
        StockSelectionPanel,

        /// <summary>
        /// 股势达标
        /// </summary>
        StockSelectionStrategy
    }

    public enum SignalType
    {
        One,
        Two,
        Three
    }
    public class StrategyViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared instance obtained from Singleton&lt;StrategyViewModel&gt;. Each new instance also
        /// sends the constructor's requests again.
        /// </summary>
        public static StrategyViewModel Instance => Singleton<StrategyViewModel>.Instance;
        public Dispatcher _dispatcher;
        /// <summary>
        /// Receives the singleton id and target panel from NavigationModule; nothing happens when
        /// no handler is attached.
        /// </summary>
        public Action<string, SelectionModule> Navigation;

        public ObservableCollection<StrategyCategoryModel> StrategyCategorys { get; set; } = new ObservableCollection<StrategyCategoryModel>();
        public StrategyCategoryModel CurrentStrategyCategory;
        public StrategyInfo CurrentStategyInfo;

        public ObservableCollection<TSelectionStockStrategy> MyStrategys { get; set; } = new ObservableCollection<TSelectionStockStrategy>();
        public TSelectionStockStrategy CurrentMyStategyInfo;

        /// <summary>
        /// Filled from factors whose iType is 1, grouped by factor class name.
        /// </summary>
        public ObservableCollection<SelectionConditionModel> TypeConditionSearchs { get; set; } = new ObservableCollection<SelectionConditionModel>();
        /// <summary>
        /// Filled from factors whose iType is 2, grouped separately, so the same class name can
        /// appear in both lists.
        /// </summary>
        public ObservableCollection<SelectionConditionModel> RegionTypeConditionSearchs { get; set; } = new ObservableCollection<SelectionConditionModel>();
        /// <summary>
        /// Raised by ModifyMyStrategy, and only after the store reports at least one updated row.
        /// </summary>
        public Action<TSelectionStockStrategy> OnStrategyInfoChanged;
        /// <summary>
        /// Raised by DelMyStrategy when a successful delete leaves MyStrategys empty.
        /// </summary>
        public Action OnDelAllStrategy;

        /// <summary>
        /// Strategy lists refilled by InitStrategys for the JX and CPDS page types.
        /// </summary>
        public ObservableCollection<StrategySelectItem> JXStrategys { get; set; } = new ObservableCollection<StrategySelectItem>();
        public ObservableCollection<StrategySelectItem> CPDSStrategys { get; set; } = new ObservableCollection<StrategySelectItem>();
        /// <summary>
        /// Gets the page type and the list InitStrategys applied; InitMyStrategys raises it with
        /// page type NONE and a null list once the user's strategies are loaded.
        /// </summary>
        public Action<E_STRATEGY_PAGE_TYPE, List<StrategySelectItem>> OnDataSourceUpdated;

        public MQuote mQuote { get; set; }
        public List<MQuote> mQuotes { get; set; }

        /// <summary>
        /// Maps a condition ID to the first MCondition seen with that ID; later duplicates are
        /// ignored. It is filled inside the factor callback and stays empty until that callback has
        /// run, so lookups made earlier find nothing.
        /// </summary>
        public Dictionary<int, MCondition> _cacheConditons = new Dictionary<int, MCondition>();

        public StrategyViewModel()
        {
            // Starts the asynchronous factor load, then the user's strategies, and the strategy
            // categories.
            InitTypeConditionSearchData();
            InitStrategyCategorys();
        }

        public void InitJXStrategys()
        {
            InitStrategys(E_STRATEGY_PAGE_TYPE.E_STRATEGY_PAGE_TYPE_JX, JXStrategys);
        }

        public void InitCPDSStrategys()
        {
            InitStrategys(E_STRATEGY_PAGE_TYPE.E_STRATEGY_PAGE_TYPE_CPDS, CPDSStrategys);
        }

        /// <summary>
        /// Splits productId on '|' and returns true as soon as any part is allowed. For "A|B" the
        /// result is true if either A or B is allowed, and false only if neither is.
        /// </summary>
        public bool IsAllowed(string productId)
        {
            if (!productId.IsNull())
            {
                var ids = productId.Split('|');
                foreach (var id in ids)
                {
                    if (DataCenterContext.IsAllowed(id))
                    {
                        return true;
                    }
                }

                return false;
            }

            //如果条件id为空，则为所有用户都开放
            return true;
        }

        /// <summary>
        /// Checks each condition ID in order and returns false with the ProductId of the first
        /// cached condition the user may not use. IDs missing from _cacheConditons are skipped, so
        /// they count as allowed, and a null list yields (true, "").
        /// </summary>
        public Tuple<bool, string> IsAllowed(List<int> conditions)
        {
            if (!conditions.IsNull())
            {
                for (int i = 0; i < conditions.Count; i++)
                {
                    MCondition condition;
                    if (_cacheConditons.TryGetValue(conditions[i], out condition))
                    {
                        if (!IsAllowed(condition.ProductId))
                        {
                            return new Tuple<bool, string>(false, condition.ProductId);
                        }
                    }
                }
            }
            return new Tuple<bool, string>(true, "");
        }

        /// <summary>
        /// 切换选股策略内部子面板
        /// </summary>
        /// <param name="singletonId"></param>
        /// <param name="module"></param>
        public void NavigationModule(string singletonId, SelectionModule module)
        {
            Navigation?.Invoke(singletonId, module);
        }


        /// <summary>
        /// The insert returns the new identity ID, which is written to the item even when it is not
        /// positive. Only a positive ID adds the item, and it goes in at index 0, which matches the
        /// newest-first CreateTime order that InitMyStrategys loads.
        /// </summary>
        public bool AddMyStrategy(TSelectionStockStrategy item)
        {
            item.CreateTime = DateTime.Now;
            var id = DataCenterContext.Get<IGlobalUserLocalDataService>().InsertIdentityItem(item);
            item.ID = id;
            if (id > 0)
            {
                MyStrategys.Insert(0, item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Changes only the stored row and UpdateTime. MyStrategys is left as is, and listeners get
        /// the modified item.
        /// </summary>
        public bool ModifyMyStrategy(TSelectionStockStrategy item)
        {
            item.UpdateTime = DateTime.Now;
            if (DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable(item) > 0)
            {
                OnStrategyInfoChanged?.Invoke(item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The item leaves MyStrategys only when the store reports a deleted row, so a failed
        /// delete leaves the list unchanged.
        /// </summary>
        public bool DelMyStrategy(TSelectionStockStrategy item)
        {
            if (DataCenterContext.Get<IGlobalUserLocalDataService>().DeleteTable(item) > 0)
            {
                MyStrategys.Remove(item);
                if (MyStrategys.Count == 0)
                {
                    OnDelAllStrategy?.Invoke();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses only each input's ID and takes the other fields from the cached condition, so IDs
        /// not in the cache are dropped. Cached ID 12 with ParentID 3, ParentValue "a" and Value
        /// "5", followed by cached ID 14 (ParentID 3, ParentValue "b", Value "7"), gives
        /// "3_a_12_5|3_a_14_7". A null or empty list gives "".
        /// </summary>
        public string GetConditionsStr(List<MCondition> vtConditions)
        {
            var sb = new StringBuilder();
            vtConditions?.ForEach(x =>
            {
                MCondition condition = x;
                // TryGetValue overwrites the loop variable with the cached entry, so the appended
                // values come from the cache, not from the caller's object.
                if (_cacheConditons.TryGetValue(condition.ID, out condition))
                {
                    sb.Append(string.Format("{0}_{1}_{2}_{3}|", condition.ParentID, condition.ParentValue, condition.ID, condition.Value));
                }
            });
            return sb.ToString().TrimEnd('|');
        }

        /// <summary>
        /// Reverses GetConditionsStr. "3_a_12_5" becomes ParentID 3, ParentValue "a", ID 12 and
        /// Value "5". The results are new objects, separate from the cached ones.
        /// </summary>
        public List<MCondition> GetConditions(TSelectionStockStrategy strategy)
        {
            var conditions = new List<MCondition>();

            strategy?.Condition?.Split('|')?.ToList()?.ForEach(x =>
            {
                if (!x.IsNull())
                {
                    var split = x.Split('_');
                    // Segments with other than four '_' parts are skipped whole, and that includes
                    // a value that itself contains '_'.
                    if (split.Length == 4)
                    {
                        var condition = new MCondition();
                        int parentID;
                        // A non-numeric ID or ParentID leaves that property at whatever MCondition
                        // starts with, and the condition is still added.
                        if (int.TryParse(split[0], out parentID))
                        {
                            condition.ParentID = parentID;
                        }
                        condition.ParentValue = split[1];

                        int id;
                        if (int.TryParse(split[2], out id))
                        {
                            condition.ID = id;
                        }

                        condition.Value = split[3];
                        conditions.Add(condition);
                    }
                }
            });

            return conditions;
        }


        /// <summary>
        /// Groups the class-0 quota factors into categories by sQuotaClass, in the order each class
        /// first appears. Every factor becomes a StrategyInfo with its tags and sub-quota
        /// conditions.
        /// </summary>
        private void InitStrategyCategorys()
        {
            LoggerHelper.Logger.Debug("【发送初始化经典策略请求】");
            var res = new QuotaInitReq()
            {
                iClass = 0,
                sAccountId = DataCenterContext.UserAlias,
                sVersion = "1"
            };
            //request factors of the strategy
            DataCenterContext.Get<IConditionSelectStockService>().GetQuotaInitDataAsync(res, result =>
            {
                LoggerHelper.Logger.Debug($"【收到初始化经典策略结果：{result?.Data ?.vtFactors?.Count }】");
                if (result != null && result.Data != null)
                {
                    var strategies = new List<StrategyCategoryModel>();

                    result?.Data?.vtFactors?.ForEach(x =>
                    {
                        var category = strategies.Find(m => m.Name == x.sQuotaClass);
                        if (category == null)
                        {
                            category = new StrategyCategoryModel
                            {
                                Name = x.sQuotaClass,
                                Describe = x.sQuotaClassDesc,
                                Strategys = new List<StrategyInfo>()
                            };
                            string image = string.Empty;
                            // If the icon map is null, image stays string.Empty. If the map lacks
                            // the class, TryGetValue sets it to null. Both cases skip the icon
                            // load below.
                            result?.Data?.mapClass2Icon?.TryGetValue(x.sQuotaClass, out image);
                            category.Image = image;
                            if (!image.IsNull())
                            {
                                // The icon arrives later on the dispatcher and is set on the
                                // category object, possibly after the categories are already
                                // displayed.
                                image.GetImageSourceAsync(imageSource =>
                                {
                                    category.IconImage = imageSource;
                                }, Application.Current.Dispatcher);
                            }
                            strategies.Add(category);
                        }

                        var model = new StrategyInfo
                        {
                            ID = x.iId,
                            Name = x.sQuotaName,
                            Describe = x.sSimpleDesc,
                            Explain = x.sDesc,
                            Conditions = new List<MCondition>(),
                            TagInfos = new List<TagInfo>(),
                        };

                        x.vtTags?.ForEach(tag =>
                        {
                            // The numeric tag type is cast straight to E_TAG_TYPE_DEF.
                            model.TagInfos.Add(new TagInfo((E_TAG_TYPE_DEF)tag.iTagType, tag.sTagName));
                        });
                        x.vtSubQuotaDesc?.ForEach(s =>
                        {
                            model.Conditions.Add(new MCondition
                            {
                                ID = s.iSubId,
                                sCurrentTitleAndCondition = s.sFactorName,
                            });
                        });
                        category.Strategys.Add(model);
                    });

                    // The list is built off the UI thread, and only the collection update is
                    // marshalled to the dispatcher.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        StrategyCategorys.UpdateEx(strategies);
                    }));
                }

            });
        }

        /// <summary>
        /// Requests the class-1 factors, splits them by iType (1 for type search, 2 for region),
        /// and adds every condition of those factors to _cacheConditons. Factors with any other
        /// iType are ignored.
        /// </summary>
        private void InitTypeConditionSearchData()
        {
            var res2 = new FactorInitReq()
            {
                iClass = 1,
                sAccountId = DataCenterContext.UserAlias,
                sVersion = "1"
            };

            DataCenterContext.Get<IConditionSelectStockService>().GetFactorInitDataAsync(res2, result =>
            {
                if (result != null && result.Data != null)
                {
                    var selectionConditions = new List<SelectionConditionModel>();
                    var selectionConditions2 = new List<SelectionConditionModel>();
                    var categorys = result?.Data?.vtFactors?.FindAll(p => object.Equals(p.iType, 1));
                    var regions = result?.Data?.vtFactors?.FindAll(p => object.Equals(p.iType, 2));
                    categorys?.ForEach(x =>
                    {
                        var condition = selectionConditions.Find(m => m.Name == x.sFactorClassName);
                        if (condition == null)
                        {
                            condition = new SelectionConditionModel
                            {
                                Name = x.sFactorClassName,
                                MainFactors = new List<MainFactorDesc>()
                            };
                            selectionConditions.Add(condition);
                        }
                        condition.MainFactors.Add(x);

                        x.vtCondition?.ForEach(con =>
                        {
                            if (!_cacheConditons.ContainsKey(con.ID))
                            {
                                _cacheConditons.Add(con.ID, con);
                            }
                        });
                    });

                    regions?.ForEach(x =>
                    {
                        var condition = selectionConditions2.Find(m => m.Name == x.sFactorClassName);
                        if (condition == null)
                        {
                            condition = new SelectionConditionModel
                            {
                                Name = x.sFactorClassName,
                                MainFactors = new List<MainFactorDesc>()
                            };
                            selectionConditions2.Add(condition);
                        }
                        condition.MainFactors.Add(x);

                        x.vtCondition?.ForEach(con =>
                        {
                            if (!_cacheConditons.ContainsKey(con.ID))
                            {
                                _cacheConditons.Add(con.ID, con);
                            }
                        });
                    });

                    // Runs after the cache is filled, because seeding example strategies in
                    // InitMyStrategys turns condition IDs into strings through GetConditionsStr.
                    this.InitMyStrategys();

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.TypeConditionSearchs.UpdateEx(selectionConditions);
                        this.RegionTypeConditionSearchs.UpdateEx(selectionConditions2);
                    }));
                }
                else
                {
                    // No answer: the locally stored strategies still load.
                    this.InitMyStrategys();
                }
            });
        }

        /// <summary>
        /// For CPDS pages bAuth is recomputed locally from sQuotaId; for other page types the
        /// server's bAuth is kept. When the request fails, an empty list is applied; when Data has
        /// no list, null is applied.
        /// </summary>
        public void InitStrategys(E_STRATEGY_PAGE_TYPE type, ObservableCollection<StrategySelectItem> datasource)
        {
            var res = new StrategySelectReq()
            {
                iType = (int)type,
                accountId = DataCenterContext.AccountInfo.iAccountId.ToString()
            };
            DataCenterContext.Get<IConditionSelectStockService>().GetStrategySelectListAsync(res, result =>
            {
                List<StrategySelectItem> tempList = new List<StrategySelectItem>();
                if (result != null && result.Data != null)
                {
                    tempList = result.Data?.vStrategySelectList;
                    tempList?.ForEach(x =>
                    {
                        if (type == E_STRATEGY_PAGE_TYPE.E_STRATEGY_PAGE_TYPE_CPDS)
                        {
                            x.bAuth = DataCenterContext.IsAllowed(x.sQuotaId);
                        }

                        if (!x.bAuth)
                        {
                            //如果没有权限，就规则股票名称
                            x.vCodeItem?.ForEach(stock =>
                            {
                                // Masks the stock name to its first character, so "ABCD" becomes
                                // "A*****".
                                stock.sName = stock.sName.Substring(0, 1) + "*****";
                            });
                        }
                    });
                }

                // Background priority lets pending higher-priority dispatcher work run before the
                // list is replaced and listeners are notified.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    datasource.UpdateEx(tempList);
                    OnDataSourceUpdated?.Invoke(type, tempList);
                }), DispatcherPriority.Background);
            });
        }

        /// <summary>
        /// On the first run, seeds the local store with up to three example strategies built from
        /// the class-0 quota factors and writes an "Example" marker row. Later runs only load the
        /// stored strategies. In both cases MyStrategys ends up sorted by CreateTime, newest first.
        /// </summary>
        private void InitMyStrategys()
        {
            //读取初始化选股参数
            var hasData = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TUserParam>(x => x.ModuleId == ModuleIdEnum.StockSelection && x.ParamName == "Example").IsNull();
            // True when the query for the StockSelection "Example" parameter comes back IsNull,
            // which means no seeding has been recorded yet.
            if (hasData)
            {
                var res = new QuotaInitReq()
                {
                    iClass = 0,
                    sAccountId = DataCenterContext.UserAlias,
                    sVersion = "1"
                };
                //request factors of the strategy
                DataCenterContext.Get<IConditionSelectStockService>().GetQuotaInitDataAsync(res, result =>
                {
                    if (result != null && result.Data != null)
                    {
                        if (result?.Data?.vtFactors?.Count > 0)
                        {
                            var list = new List<TSelectionStockStrategy>();
                            // Caps the loop at three factors: five factors seed three strategies,
                            // two factors seed two.
                            for (int i = 0; i < (result.Data.vtFactors.Count <= 3 ? result.Data.vtFactors.Count : 3); i++)
                            {
                                var item = result.Data.vtFactors[i];

                                var conditions = new List<MCondition>();

                                item.vtSubQuotaDesc?.ForEach(s =>
                                {
                                    conditions.Add(new MCondition
                                    {
                                        ID = s.iSubId,
                                        sCurrentTitleAndCondition = s.sFactorName,
                                    });
                                });

                                // Seeded strategies get TypeID 3. When the factor request returned
                                // nothing, the cache is empty and their condition strings come out
                                // as "".
                                var strategy = new TSelectionStockStrategy();
                                strategy.Name = item.sQuotaName;
                                strategy.CreateTime = DateTime.Now;
                                strategy.TypeID = 3;
                                strategy.Condition = this.GetConditionsStr(conditions);
                                strategy.Describe = item.sDesc;

                                list.Add(strategy);
                            }

                            // The marker is written only when at least one factor arrived. After a
                            // failed or empty response nothing is marked, so seeding is tried
                            // again on the next load.
                            DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable(list);

                            DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable(new TUserParam()
                            {
                                ModuleId = Model.ModuleIdEnum.StockSelection,
                                ParamName = "Example",
                                ParamValue = bool.TrueString
                            });
                        }
                    }

                    // In this branch the store is read on the service callback thread and only the
                    // collection update goes to the dispatcher. The else branch below reads the
                    // store on the dispatcher itself.
                    var myStrategyList = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TSelectionStockStrategy>();

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        MyStrategys.UpdateEx(myStrategyList?.OrderByDescending(x => x.CreateTime)?.ToList());
                        // Notifies listeners with page type NONE and no list, which means the
                        // user's own strategies have loaded.
                        this.OnDataSourceUpdated?.Invoke(E_STRATEGY_PAGE_TYPE.E_STRATEGY_PAGE_TYPE_NONE, null);
                    }));
                });
            }
            else
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    var myStrategyList = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TSelectionStockStrategy>();
                    MyStrategys.UpdateEx(myStrategyList?.OrderByDescending(x => x.CreateTime)?.ToList());
                }));
            }
        }
    }
}
