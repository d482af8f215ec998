/*
 * XML-mapped list of release-note entries, where each item element, such as <item content="..."/>,
 * becomes one LatestInfoItem.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Core 
{
    public class LatestInfo
    {
        private List<LatestInfoItem> _itemList;
        [XmlElement(ElementName = "item")]
        public List<LatestInfoItem> ItemList
        {
            get { return _itemList; }
            set { _itemList = value; }
        }

    }
}
