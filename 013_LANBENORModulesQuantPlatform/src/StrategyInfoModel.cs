/*
 * Holds one strategy's name, description, id, dates, tags, earnings series and payment flag for
 * display. UrlToImage, sPicUrl and iDate raise change notifications through the base class's
 * OnPropertyChanged after storing their value. The remaining properties are plain field wrappers
 * whose setters raise no notification.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Media;
using LANBENOR.Utility;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;



namespace LANBENOR.Modules.QuantPlatform
{
    public class StrategyInfoModel : ViewModelBase
    {
        /// <summary>
        /// This field has no initializer, so vTagInfos is null until it is assigned; the same holds
        /// for vTags, vEarnings and vBenchEarnings.
        /// </summary>
        List<MComboBoxItem> _tagInfos;

        public List<MComboBoxItem> vTagInfos
        {
            get { return _tagInfos; }
            set { _tagInfos = value; }
        }

        /// <summary>
        /// sStartDate and iStartDate have separate fields, and setting one does not update the
        /// other.
        /// </summary>
        private string _sStartDate;
        public string sStartDate
        {
            get { return _sStartDate; }
            set { _sStartDate = value; }
        }


        private ImageSource _UrlToImage;
        public ImageSource UrlToImage
        {
            get { return this._UrlToImage; }
            set
            {
                this._UrlToImage = value;
                // The notification is raised after the field is stored, even when the new value
                // equals the old one.
                OnPropertyChanged(() => UrlToImage);
            }
        }


        /// <summary>
        /// Name, description and id start as empty strings rather than null.
        /// </summary>
        private string _sStrategyName = string.Empty;
        public string sStrategyName
        {
            get { return _sStrategyName; }
            set { _sStrategyName = value; }
        }


        private string _sStrategyDesc = string.Empty;
        public string sStrategyDesc
        {
            get { return _sStrategyDesc; }
            set { _sStrategyDesc = value; }
        }


        private string _sStrategyId = string.Empty;
        public string sStrategyId
        {
            get { return _sStrategyId; }
            set { _sStrategyId = value; }
        }


        private List<string> _tags;
        public List<string> vTags
        {
            get { return _tags; }
            set { _tags = value; }
        }


        private int _iStartDate;
        public int iStartDate
        {
            get { return _iStartDate; }
            set { _iStartDate = value; }
        }


        /// <summary>
        /// Keeps the reference it is given, and its setter raises no notification.
        /// </summary>
        private BasicQuantInfo _stBasicInfo;
        public BasicQuantInfo stBasicInfo
        {
            get { return _stBasicInfo; }
            set { _stBasicInfo = value; }
        }


        private List<DateEarnings> _vEarnings;
        public List<DateEarnings> vEarnings
        {
            get { return _vEarnings; }
            set { _vEarnings = value; }
        }


        private List<DateEarnings> _vBenchEarnings;
        public List<DateEarnings> vBenchEarnings
        {
            get { return _vBenchEarnings; }
            set { _vBenchEarnings = value; }
        }


        /// <summary>
        /// Defaults to true until it is set otherwise.
        /// </summary>
        private bool _bNeedPay = true;
        public bool bNeedPay
        {
            get { return _bNeedPay; }
            set { _bNeedPay = value; }
        }

        private string _sPicUrl;
        public string sPicUrl
        {
            get => _sPicUrl;
            set
            {
                _sPicUrl = value;
                OnPropertyChanged(() => sPicUrl);
            }
        }

        private int _iDate;
        public int iDate
        {
            get => _iDate;
            set
            {
                _iDate = value;
                OnPropertyChanged(() => iDate);
            }
        }
    }
}
