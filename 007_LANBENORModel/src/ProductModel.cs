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
    }
}
