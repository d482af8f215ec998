/*
 * Maps one XML ProductWeight element: its Id attribute and its ProductAuthority child elements, as
 * a list in document order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public class ProductWeight 
    {
        [XmlAttribute(AttributeName = "Id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "ProductAuthority")]
        public List<ProductAuthority> ProductAuthorityList { get; set; }
    }
}
