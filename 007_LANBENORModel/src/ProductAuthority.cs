/*
 * Maps one authority entry to XML attributes for XmlSerializer. EnumVal, Id, Name, ProductName and
 * SignalName become attributes of those names, while Remark and DisplayName are excluded. Unlike
 * the protocol structs around it, it has no tags, ReadFrom or WriteTo, and DisplayName picks a
 * label from ProductName or Name.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Utility;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class ProductAuthority
    {
        /// <summary>
        /// All backing fields start null; only the setters, or XmlSerializer filling attributes
        /// during deserialization, assign them.
        /// </summary>
        private string _enumVal;
        private string _id;
        private string _name;
        private string _productName;
        private string _remark;
        private string _signalName;

        /// <summary>
        /// Each XmlAttribute names its attribute explicitly, so renaming a property does not change
        /// the XML it reads or writes.
        /// </summary>
        [XmlAttribute(AttributeName="EnumVal")]
        public string EnumVal
        {
            get
            {
                return this._enumVal;
            }
            set
            {
                this._enumVal = value;
            }
        }

        [XmlAttribute(AttributeName="Id")]
        public string Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [XmlAttribute(AttributeName="Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [XmlAttribute(AttributeName="ProductName")]
        public string ProductName
        {
            get
            {
                return this._productName;
            }
            set
            {
                this._productName = value;
            }
        }

        /// <summary>
        /// Ignored by XmlSerializer, so Remark is neither written to XML nor filled from it and
        /// must be set in code.
        /// </summary>
        [XmlIgnore]
        public string Remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }

        [XmlAttribute(AttributeName="SignalName")]
        public string SignalName
        {
            get
            {
                return this._signalName;
            }
            set
            {
                this._signalName = value;
            }
        }

        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                // Falls back to Name when ProductName counts as null by the IsNull extension from
                // LANBENOR.Utility.
                return (!this.ProductName.IsNull() ? this.ProductName : this.Name);
            }
        }
    }
}
