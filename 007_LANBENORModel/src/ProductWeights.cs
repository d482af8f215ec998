/*
 * XML root ProductWeights. Each ProductWeight child element becomes one entry of
 * ProductWeightList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    [XmlRoot("ProductWeights")]
    public class ProductWeights
    {
        [XmlElement(ElementName = "ProductWeight")]
        public List<ProductWeight> ProductWeightList { get; set; }
    }
}
