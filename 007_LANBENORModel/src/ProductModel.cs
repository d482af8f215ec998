using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    /// <summary>
    /// One Product element; the ids and name are read from XML attributes and each child Sign
    /// element becomes an entry in Signs.
    /// </summary>
    public class ProductModel
    {
        [XmlAttribute(AttributeName = "ProductId")]
        public string ProductId { get; set; }
        [XmlAttribute(AttributeName = "TacticsId")]
        public string TacticsId { get; set; }
        [XmlAttribute(AttributeName = "CircleId")]
        public string CircleId { get; set; }
        [XmlAttribute(AttributeName = "ProductName")]
        public string ProductName { get; set; }

        [XmlElement(ElementName = "Sign")]
        public List<SignModel> Signs { get; set; }
        [XmlAttribute(AttributeName = "AdvisorId")]
        public string AdvisorId { get; set; }

        // 009 (call auction) calls these when a product arrives as a crosslink message. The product
        // model carries no quote data in this version, so there is nothing to load; they do nothing.
        public void FillData()
        {
        }

        public void GetHistoryPrice(IModuleBaseInfo sender)
        {
        }

        public void GetHistoryVR(int days)
        {
        }
    }
}
