/*
 * Turns a message-center detail record into a display item for the message list. It fills stock
 * fields for class 2 and link fields for classes 7 and 8, then computes a short display time
 * relative to the quote server's clock. Convert builds the item and always ends by calling
 * CheckDateTime, which reads the server time from the shared QuoteTimeManager singleton and writes
 * LastTime. Only LastTime raises a property-change notification; the other properties are set
 * during conversion and do not notify a bound view.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;

namespace LANBENOR.Modules.MessageCenter
{
    public class MsgInfoItem : ViewModelBase
    {
        private int _classId;
        /// <summary>
        /// 消息类型 2 行情异常提示  7 话题动态资讯 8投教栏目动态资讯
        /// </summary>
        public int ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }
        private string _msgId;
        /// <summary>
        /// 消息ID
        /// </summary>
        public string MsgId
        {
            get { return _msgId; }
            set { _msgId = value; }
        }
        private string _url;
        /// <summary>
        /// url
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private string _msg;
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private string _title;
        /// <summary>
        /// 消息标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private DateTime _pushTime;
        /// <summary>
        /// 描述(消息时间)
        /// </summary>
        public DateTime PushTime
        {
            get { return _pushTime; }
            set { _pushTime = value; }
        }
        private string _lastTime = string.Empty;
        /// <summary>
        /// 右边展示时间
        /// </summary>
        public string LastTime
        {
            get { return _lastTime; }
            set { _lastTime = value; OnPropertyChanged("LastTime"); }
        }
        private string _displayType;
        /// <summary>
        /// 展示类型
        /// </summary>
        public string DisplayType
        {
            get { return _displayType; }
            set { _displayType = value; }
        }
        private string _secCode;
        /// <summary>
        /// secId
        /// </summary>
        public string SecCode
        {
            get { return _secCode; }
            set { _secCode = value; }
        }
        private string _stockName;
        /// <summary>
        /// 股票名称
        /// </summary>
        public string StockName
        {
            get { return _stockName; }
            set { _stockName = value; }
        }
        private string _stockCode;
        /// <summary>
        /// 股票代码
        /// </summary>
        public string StockCode
        {
            get { return _stockCode; }
            set { _stockCode = value; }
        }
        /// <summary>
        /// Returns null when item is null; any class other than 2, 7 or 8 keeps only the common
        /// fields copied from the record.
        /// </summary>
        public static MsgInfoItem Convert(MsgDetailItem item, bool isPush = false)
        {
            MsgInfoItem itemnew = null;
            // The raw pushTime is scaled before DateTimeUtil.GetDateTime receives it, and the push
            // path uses a factor 1000 times larger, so a pushTime of 5 is passed as 50000 normally
            // and as 50000000 when isPush is true.
            long regular = 10000L;
            if (isPush)
            {
                regular = 10000000;
            }
            if (item != null)
            {
                itemnew = new MsgInfoItem
                {
                    ClassId = item.classId,
                    MsgId = item.msgId,
                    Msg = item.description,
                    Title = item.title,
                    DisplayType = item.displayType,
                    PushTime = DateTimeUtil.GetDateTime(item.pushTime * regular)
                };
                switch (item.classId)
                {
                    //行情异常提示
                    case 2:
                        {
                            // Stock fields come only from model_2.stSecInfo; if either object is
                            // null, the item keeps the description and title copied above.
                            if (item.model_2 != null && item.model_2.stSecInfo != null)
                            {
                                itemnew.StockName = item.model_2.stSecInfo.sCHNShortName;//股票名称
                                itemnew.StockCode = item.model_2.stSecInfo.StockCode;//股票代码
                                itemnew.SecCode = item.model_2.stSecInfo.sDtSecCode;//secId
                                // The notify text is a fallback, used only when the record's own
                                // description is empty.
                                if (string.IsNullOrEmpty(itemnew.Msg) && !string.IsNullOrEmpty(item.model_2.sNotifyMsg))
                                    itemnew.Msg = item.model_2.sNotifyMsg;//消息内容
                                // A non-empty stock name replaces the record's title, so class 2
                                // items are headed by the stock name.
                                if (!string.IsNullOrEmpty(itemnew.StockName))
                                    itemnew.Title = itemnew.StockName;

                            }
                            break;
                        }
                    //话题动态资讯
                    case 7:
                    //投教栏目
                    case 8:
                        {
                            // Here model_7_8 is read without a null check, and its message and
                            // title only fill gaps left by an empty description or title.
                            itemnew.Url = item.pcUrl;
                            if (string.IsNullOrEmpty(itemnew.Msg) && !string.IsNullOrEmpty(item.model_7_8.sMsg))
                                itemnew.Msg = item.model_7_8.sMsg;//消息内容
                            if (string.IsNullOrEmpty(itemnew.Title) && !string.IsNullOrEmpty(item.model_7_8.sTitle))
                                itemnew.Title = item.model_7_8.sTitle;//消息标题
                            break;
                        }
                }

                // Runs last so that LastTime is built from the PushTime set above.
                itemnew.CheckDateTime();
            }
            return itemnew;
        }

        /// <summary>
        /// Formats PushTime against the server's date rather than the local clock; a default
        /// PushTime returns early and leaves LastTime unchanged, which is empty for a new item.
        /// </summary>
        public void CheckDateTime()
        {
            DateTime serverTime = Singleton<QuoteTimeManager>.Instance.ServerTime; //服务器时间

            DateTime pushTime = this.PushTime;
            if (this.PushTime == default(DateTime))
            {
                return;
            }

            // Comparing against server midnight minus one day lets the yesterday check cross month
            // and year boundaries, so a server date on the 1st matches a push on the last day of
            // the previous month.
            DateTime serverToday = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day);
            DateTime serverYestoday = serverToday.AddDays(-1);

            // Yesterday is tested first, so a push from the previous day shows as 昨日 with hour and
            // minute even when it lies in the current month; pushes from another year, or from a
            // month after the server's in the same year, reach the final branch with a two-digit
            // year.
            if (pushTime.Year == serverYestoday.Year && pushTime.Month == serverYestoday.Month && pushTime.Day == serverYestoday.Day)
            {
                this.LastTime = pushTime.ToString("昨日HH:mm");
            }
            else if (pushTime.Year == serverTime.Year && pushTime.Month <= serverTime.Month)
            {
                // 今年才显示月
                if (pushTime.Month == serverTime.Month && pushTime.Day == serverTime.Day)
                {
                    this.LastTime = pushTime.ToString("HH:mm");
                }
                else
                {
                    // Any other day in the same year up to the server's month, including later
                    // days of the current month, shows only month and day.
                    this.LastTime = pushTime.ToString("M月d日");
                }
            }
            else
            {
                // 非今年不显示月，而是显示年
                this.LastTime = pushTime.ToString("yy年M月d日");
            }
        }
    }
}
