/*
 * Holds the rows of the hot-topic list and keeps them current from two sources. A TimerThread
 * calls Request, which fetches page 1 of the hotspot news and appends any topic whose id is new;
 * NextPage fetches later pages the same way through LoadNext. Rows are built on the calling
 * thread, and every addition to DataSource is queued to the dispatcher. Quote pushes for codes the
 * view has subscribed arrive in GetData(SecQuote), which writes price and change into every
 * matching stock of every row. The id dictionary and the static image cache are shared by all
 * these paths.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stare
{
    public class TopicListViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Runs Request on a 60000 interval; InitData starts it and Dispose aborts it.
        /// </summary>
        private TimerThread timer;

        /// <summary>
        /// 不要定义在属性里面，因为初始化会重新赋值
        /// </summary>
        private int isInvoke = 0;

        /// <summary>
        /// UI dispatcher to which all DataSource changes are queued.
        /// </summary>
        private Dispatcher dispatcher;

        /// <summary>
        /// Last usable width passed to SetSize; each row gets TitleWidth = Width - 220, both when
        /// it is built and on every resize.
        /// </summary>
        private double Width;

        /// <summary>
        /// 避免数据重复
        /// </summary>
        private ConcurrentDictionary<int, string> list;

        private ObservableCollection<ModelTemp> datasource;

        /// <summary>
        /// Static, so decoded icons are shared by every instance; the keys are the icon paths built
        /// in GetData and LoadNext.
        /// </summary>
        private static ConcurrentDictionary<string, BitmapImage> images = new ConcurrentDictionary<string, BitmapImage>();

        /// <summary>
        /// Held only while work is queued to the dispatcher; the queued actions run later without
        /// it.
        /// </summary>
        private object locker = new object();

        public TopicListViewModel(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
            this.timer = new TimerThread(60000, Request);

            DataSource = new ObservableCollection<ModelTemp>();
            list = new ConcurrentDictionary<int, string>();
        }

        public void InitData()
        {
            timer.Start(false);
        }

        public void SetSize(double width)
        {
            // Widths of zero or NaN are ignored, so the last usable width is kept.
            if (width == 0 || double.IsNaN(width))
            {
                return;
            }
            this.Width = width;

            // With no rows only the width is stored, and rows built later read it.
            if (datasource?.Count <= 0) return;

            this.SetWidth();
        }

        private void SetWidth()
        {
            foreach (var item in DataSource)
            {
                // A width of 800, for example, gives titles a width of 580.
                item.TitleWidth = this.Width - 220;
            }
        }

        /// <summary>
        /// 获取组合
        /// </summary>
        private void Request()
        {
            // The plain check is a cheap early exit. The compare-exchange then lets only one
            // caller move isInvoke from 0 to 1, and the finally block resets it even when GetTopic
            // throws, so the next tick can run.
            if (isInvoke > 0) return;
            if (Interlocked.CompareExchange(ref isInvoke, 1, 0) == 0)
            {
                try
                {
                    GetTopic();
                }
                catch (Exception e)
                {
                    LoggerHelper.Logger.Error(e);
                }
                finally
                {
                    Interlocked.Exchange(ref isInvoke, 0);
                }
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        private void GetTopic()
        {
            // Always asks for page 1 and hands the result to GetData.
            DataCenterContext.Get<LANBENOR.DataCenter.Service.IHttpNewsService>().QryHotspotNews(1, (dataResult) =>
            {
                GetData(dataResult);
            });
        }

        System.Windows.Media.ImageSource ExtractCachedImage(string url)
        {
            // A cache hit returns the shared, frozen image.
            if (images.TryGetValue(url, out BitmapImage img))
            {
                return img;
            }

            img = new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
            // Freezing makes the image readable from any thread, including the dispatcher thread
            // that binds it.
            img?.Freeze();
            // If two callers miss at the same time, both build an image; TryAdd keeps the first,
            // and the second caller still returns its own.
            images.TryAdd(url, img);

            return img;
        }

        private void GetData(SecQuote e)
        {
            var item = new MQuote();
            // The MQuote is used only to get ChangePctSort from the pushed quote.
            item.SetData(e);
            lock (locker)
            {
                dispatcher.BeginInvoke(new Action(() =>
                {
                    // Every matching stock in every row is updated, because one stock can appear
                    // under several topics.
                    foreach (var ele in DataSource)
                    {
                        if (ele.StockS?.Count > 0)
                        {
                            foreach (var ee in ele.StockS)
                            {
                                if (ee.StockCode == e.sDtSecCode)
                                {
                                    ee.Price = e.fNow;
                                    // The change percent is divided by 100, so 2.35 becomes 0.0235.
                                    ee.Multiple = (float)(item.ChangePctSort / 100);
                                }
                            }
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// 订阅行情
        /// </summary>
        public void Subscribe(List<string> stocks)
        {
            // Registers this instance with GetData as the handler for these codes, at transaction
            // level.
            QuoteCore.Subscribe(stocks, this, GetData, QuoteLevel.Transaction, true);
        }

        /// <summary>
        /// 取消订阅行情
        /// </summary>
        public void UnSubscribe(List<string> stocks)
        {
            // Uses the same owner, handler and level as Subscribe.
            QuoteCore.UnSubscribe(stocks, this, GetData, QuoteLevel.Transaction);
        }

        /// <summary>
        /// 请求更多数据
        /// </summary>
        public void NextPage()
        {
            int nextPage = 1;
            // A page is taken as 30 rows, and under 30 rows nothing is requested. With 60 rows
            // page 3 is requested; with 45 rows page 2 is requested again, and LoadNext skips its
            // repeated topics by id.
            if (DataSource?.Count >= 30)
            {
                nextPage = DataSource.Count / 30 + 1;
                DataCenterContext.Get<LANBENOR.DataCenter.Service.IHttpNewsService>().QryHotspotNews(nextPage, (dataResult) =>
                {
                    LoadNext(dataResult);
                });
            }
        }

        public string DoRegexReplace(string content)
        {
            // Removes <br/> tags and line breaks, so a<br/>b followed by CR LF and c becomes abc.
            Regex r = new Regex("(<br/>|\n|\r)");
            content = r.Replace(content, "");

            return content;
        }

        public void Dispose()
        {
            // Stops the refresh timer.
            this.timer.Abort();
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public ObservableCollection<ModelTemp> DataSource
        {
            get
            {
                return datasource;
            }
            set
            {
                datasource = value;
            }
        }

        /// <summary>
        /// Rows are built on the calling thread and added to DataSource only on the dispatcher.
        /// They are appended after any existing rows; a topic already listed (same id) is skipped,
        /// so the minute refresh adds only new topics.
        /// </summary>
        private void GetData(LANBENOR.Model.HttpModel.TopicListModel data)
        {
            // A null response or a null data list adds no rows.
            if (data != null)
            {
                var result = new List<ModelTemp>();

                if (data.data != null)
                {
                    ModelTemp model;
                    List<Stocks> stockS;
                    Stocks stock;
                    List<string> subStock = new List<string>();
                    foreach (var item in data.data)
                    {
                        // TryAdd claims a new id atomically and returns false for one already
                        // listed, which is then skipped.
                        if (!list.TryAdd(item.id, item.title))
                        {
                            continue;
                        }
                        // The quote change and time start as "--"; Time is replaced only when
                        // publishTime parses.
                        model = new ModelTemp
                        {
                            PlateName = item.plateName,
                            Title = item.title,
                            TitleWidth = this.Width - 220,
                            PlateQuoteChange = "--",
                            Time = "--",
                            PlateCode = item.plateCode,
                            Id = item.id,
                            SkipUrl = item.skipUrl,
                            PcUrl = item.pcUrl,
                        };

                        // The icon file is chosen by the value rounded to one decimal: 3.46 gives
                        // Hot3.5.svg, and 3.0 gives Hot3.svg.
                        string imgPer = string.Format("LANBENORAsstRes/Small/Sorted/Stock/Act/Hot{0}.svg", Math.Round(item.persistence, 1));
                        model.Persistence = ExtractCachedImage(imgPer);

                        string imgContri = string.Format("LANBENORAsstRes/Small/Sorted/Stock/Act/Hot{0}.svg", Math.Round(item.importanceDegree, 1));
                        model.ImportanceDegree = ExtractCachedImage(imgContri);

                        if (DateTime.TryParse(item.publishTime, out DateTime time))
                        {
                            model.Time = DateTimeUtil.GetDataTimeForTopicList(time);
                        }

                        model.PlateImage = item.themeImage;
                        stockS = new List<Stocks>();
                        // Stocks start with only a code and a name; price and change arrive later
                        // through GetData(SecQuote) once the view subscribes them.
                        foreach (var ele in item.stockList)
                        {
                            stock = new Stocks
                            {
                                StockName = ele.secuAbbr,
                                StockCode = ele.secuCode,
                            };
                            subStock.Add(stock.StockCode);
                            stockS.Add(stock);
                        }
                        model.StockS = stockS;

                        result.Add(model);
                    }

                    lock (locker)
                    {
                        // Rows are appended in result order on the dispatcher, and nothing is
                        // sorted or replaced.
                        dispatcher.BeginInvoke(new Action(() =>
                        {
                            foreach (var item in result)
                            {
                                this.DataSource.Add(item);
                            }
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Builds rows for a later page just as GetData does, using the same id dictionary, so
        /// topics already shown by a refresh or an earlier page are left out.
        /// </summary>
        private void LoadNext(LANBENOR.Model.HttpModel.TopicListModel data)
        {
            if (data != null)
            {
                var result = new List<ModelTemp>();

                if (data.data != null)
                {
                    ModelTemp model;
                    List<Stocks> stockS;
                    Stocks stock;
                    List<string> subStock = new List<string>();
                    foreach (var item in data.data)
                    {
                        // Only ids not yet in the dictionary produce a row, as in GetData.
                        if (list.TryAdd(item.id, item.title))
                        {
                            model = new ModelTemp
                            {
                                PlateName = item.plateName,
                                Title = item.title,
                                TitleWidth = this.Width - 220,
                                PlateQuoteChange = "--",
                                Time = "--",
                                PlateCode = item.plateCode,
                                Id = item.id,
                                SkipUrl = item.skipUrl,
                                PcUrl = item.pcUrl,
                            };
                            string imgPer = string.Format("LANBENORAsstRes/Small/Sorted/Stock/Act/Hot{0}.svg", Math.Round(item.persistence, 1));
                            model.Persistence = ExtractCachedImage(imgPer);

                            string imgContri = string.Format("LANBENORAsstRes/Small/Sorted/Stock/Act/Hot{0}.svg", Math.Round(item.importanceDegree, 1));
                            model.ImportanceDegree = ExtractCachedImage(imgContri);

                            if (DateTime.TryParse(item.publishTime, out DateTime time))
                            {
                                model.Time = DateTimeUtil.GetDataTimeForTopicList(time);
                            }
                            model.PlateImage = item.themeImage;
                            stockS = new List<Stocks>();
                            foreach (var ele in item.stockList)
                            {
                                stock = new Stocks
                                {
                                    StockName = ele.secuAbbr,
                                    StockCode = ele.secuCode,
                                };
                                subStock.Add(stock.StockCode);
                                stockS.Add(stock);
                            }
                            model.StockS = stockS;

                            result.Add(model);
                        }
                    }

                    // Rows from a later page are appended after the current rows, on the
                    // dispatcher.
                    lock (locker)
                    {
                        dispatcher.BeginInvoke(new Action(() =>
                        {
                            foreach (var item in result)
                            {
                                this.DataSource.Add(item);
                            }
                        }));
                    }
                }
            }
        }
    }
}
