/*
 * Carries one plate entry for data binding: plate code, name, change and icon, a ranking icon with
 * its visibility, importance and persistence images, a title and its width, two forms of publish
 * time, related stocks and two jump addresses. Setters for the display fields (name, the icons and
 * images, ranking visibility, title width) store the value and then call the inherited
 * OnPropertyChanged with a property name. Id, code, change, title, both time fields and the two
 * URLs only store the value, so later changes to them raise no notification from this class.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stare
{
    public class ModelTemp : ViewModelBase
    {
        /// <summary>
        /// Plain field-backed property; assigning it calls no change notification.
        /// </summary>
        private int id;
        /// <summary>
        /// id
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }
        private string plateCode;
        /// <summary>
        /// 板块代码
        /// </summary>
        public string PlateCode
        {
            get { return plateCode; }
            set
            {
                plateCode = value;
            }
        }
        private string plateName;
        /// <summary>
        /// 板块名称
        /// </summary>
        public string PlateName
        {
            get { return plateName; }
            set
            {
                plateName = value;
                OnPropertyChanged("PlateName");
            }
        }
        private string plateQuoteChange;
        /// <summary>
        /// 板块涨跌幅
        /// </summary>
        public string PlateQuoteChange
        {
            get { return plateQuoteChange; }
            set
            {
                plateQuoteChange = value;
            }
        }
        private string plateImage;
        /// <summary>
        /// 板块图标
        /// </summary>
        public string PlateImage
        {
            get { return plateImage; }
            set
            {
                plateImage = value;
                OnPropertyChanged("PlateImage");
            }
        }
        /// <summary>
        /// 排名图标
        /// </summary>
        private string rankingImage;
        public string RankingImage
        {
            get { return rankingImage; }
            set
            {
                rankingImage = value;
                OnPropertyChanged("RankingImage");
            }
        }
        /// <summary>
        /// Explicitly starts Collapsed because Visible is the enum's zero value, so without this
        /// initializer a new entry would default to Visible.
        /// </summary>
        private Visibility rankingVisibility = Visibility.Collapsed;
        public Visibility RankingVisibility
        {
            get { return rankingVisibility; }
            set
            {
                rankingVisibility = value;
                OnPropertyChanged("RankingVisibility");
            }
        }

        /// <summary>
        /// Typed as an image source rather than a number, so callers assign a ready picture for the
        /// importance level.
        /// </summary>
        private ImageSource importanceDegree;
        /// <summary>
        /// 重要度
        /// </summary>
        public ImageSource ImportanceDegree
        {
            get { return importanceDegree; }
            set
            {
                importanceDegree = value;
                OnPropertyChanged("ImportanceDegree");
            }
        }

        /// <summary>
        /// 持续性变化
        /// </summary>
        private ImageSource persistence;
        public ImageSource Persistence
        {
            get { return persistence; }
            set
            {
                persistence = value;
                OnPropertyChanged("Persistence");
            }
        }

        private string title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
            }
        }

        /// <summary>
        /// Unlike Title, the width notifies, so a layout pass can resize the title after binding
        /// while the text itself is expected to be set beforehand.
        /// </summary>
        private double titleWidth;
        /// <summary>
        /// 标题宽度
        /// </summary>
        public double TitleWidth
        {
            get { return titleWidth; }
            set
            {
                titleWidth = value;
                OnPropertyChanged("TitleWidth");
            }
        }

        /// <summary>
        /// Text form of the publish time, kept alongside the integer PublishTime below; the two are
        /// set independently and nothing here keeps them in step.
        /// </summary>
        private string time;
        /// <summary>
        /// 发布时间
        /// </summary>
        public string Time
        {
            get { return time; }
            set
            {
                time = value;
            }
        }

        private int publishTime;
        /// <summary>
        /// 发布时间
        /// </summary>
        public int PublishTime
        {
            get { return publishTime; }
            set
            {
                publishTime = value;
            }
        }
        /// <summary>
        /// Adding items to the existing List raises nothing; only assigning a whole new list goes
        /// through this setter and its notification call.
        /// </summary>
        private List<Stocks> stockS;
        /// <summary>
        /// 相关股票
        /// </summary>
        public List<Stocks> StockS
        {
            get { return stockS; }
            set
            {
                stockS = value;
                OnPropertyChanged("JsonStock");
            }
        }


        /// <summary>
        /// 跳转地址
        /// </summary>
        public string SkipUrl { get; set; }

        /// <summary>
        /// 网页端跳转地址
        /// </summary>
        public string PcUrl { get; set; }
    }
}
