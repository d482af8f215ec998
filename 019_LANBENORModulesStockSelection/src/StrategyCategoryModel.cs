/*
 * Describes one strategy category as XmlSerializer reads or writes it: name, description and image
 * path are XML attributes, and the category's strategies form a Strategys array element. IconImage
 * is left out of XML, so it has to be assigned in code, and it is frozen on assignment so WPF can
 * share it across threads.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Xml.Serialization;

namespace LANBENOR.Modules.StockSelection
{   /// <summary> 
    /// 策略类别类  
    /// </summary>    
    [Serializable]
    public class StrategyCategoryModel : ViewModelBase
    {

        #region 属性
        /// <summary>  
        /// 名称
        /// </summary> 
        [XmlAttribute(AttributeName = "Name")]
        public string Name { set; get; }

        /// <summary>  
        /// 描述
        /// </summary>  
        [XmlAttribute(AttributeName = "Describe")]
        public string Describe { set; get; }

        /// <summary>  
        /// 缩略图 
        /// </summary>  
        [XmlAttribute(AttributeName = "Image")]
        public string Image { set; get; }

        ImageSource _IconImage = null;
        [XmlIgnore]
        public ImageSource IconImage
        {
            get
            {
                return _IconImage;
            }
            // Freeze makes the image immutable, and WPF throws if the source cannot be frozen;
            // null is accepted, skips freezing and still raises the change notification.
            set
            {
                _IconImage = value;
                if (_IconImage != null)
                {
                    _IconImage.Freeze();
                }
                OnPropertyChanged(() => IconImage);
            }
        }

        /// <summary>   
        /// 用户策略列表  
        /// </summary> 
        [XmlArray("Strategys")]
        public List<StrategyInfo> Strategys { set; get; }
        #endregion


    }
}
