/*
 * XML root Products holding Product elements as ProductModel entries. The constructor starts
 * Children as an empty list rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    [XmlRoot("Products")]
    public class ProductsModel
    {
        public ProductsModel()
        {
            this.Children = new List<ProductModel>();
        }

        [XmlElement(ElementName = "Product")]
        public List<ProductModel> Children { get; set; }
    }
}
