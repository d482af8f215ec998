/*
 * One release-note entry whose text comes from the XML content attribute rather than from element
 * text.
 */
using System.Xml.Serialization;

namespace LANBENOR.Core 
{
    public class LatestInfoItem
    {
        private string _content;
        [XmlAttribute(AttributeName="content")]
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
}
