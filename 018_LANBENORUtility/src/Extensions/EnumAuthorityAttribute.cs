/*
 * Attaches descriptive text to enum fields: an ID, a name, a product name and a remark. The
 * constructor stores each value once through private setters, so the public properties are
 * read-only after that. DisplayName then picks between the product name and the name.
 */
using System;

namespace LANBENOR.Utility.Extensions
{
    /// <summary>
    /// Restricted to fields, such as enum members; since AllowMultiple is left at its default, each
    /// field can carry at most one of these.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumAuthorityAttribute : Attribute
    {
        /// <summary>
        /// Only id must be given; omitted arguments stay null.
        /// </summary>
        public EnumAuthorityAttribute(string id,string name = null,string productName = null,string remark = null)
        {
            SetID(id);

            SetName(name);

            SetProductName(productName);

            SetRemark(remark);
        }

        private String _ID;
        public string ID
        {
            get
            {
                return _ID;
            }
        }

        private void SetID(String value)
        {
            _ID = value;
        }

        private String _name;
        public string Name
        {
            get
            {
                return _name;
            }
        }

        private void SetName(String value)
        {
            _name = value;
        }

        private String _productName;
        public string ProductName
        {
            get
            {
                return _productName;
            }
        }

        private void SetProductName(String value)
        {
            _productName = value;
        }

        private String _remark;
        public string Remark
        {
            get
            {
                return _remark;
            }
        }

        private void SetRemark(String value)
        {
            _remark = value;
        }

        public String DisplayName
        {
            get
            {
                // Prefers ProductName unless IsNull() reports true for it, e.g. name "Read" with
                // productName "View" yields "View", and with productName omitted yields "Read".
                if (ProductName.IsNull() == false)
                {
                    return ProductName;
                }

                return Name;
            }
        }
    }
}
