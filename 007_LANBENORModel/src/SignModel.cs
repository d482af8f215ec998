/*
 * Data holder for XML serialization: four of its properties map to XML attributes named SignName,
 * SignId, ParentId and CurrentIndex.
 */
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public class SignModel
    {
        private string signName_;
        private string signId_;
        private int parentId_;
        private bool isHavePermission_;
        private string currentIndex_;

        public SignModel()
        {
        }
        [XmlAttribute(AttributeName = "SignName")]
        public string SignName { get { return signName_; } set { signName_ = value; } }
        [XmlAttribute(AttributeName = "SignId")]
        public string SignId { get { return signId_; } set { signId_ = value; } }
        [XmlAttribute(AttributeName = "ParentId")]
        public int ParentId { get { return parentId_; } set { parentId_ = value; } }
        /// <summary>
        /// With no XmlAttribute, XmlSerializer writes this public property as a child element
        /// rather than an attribute, so it appears in a different place in the XML than its
        /// siblings.
        /// </summary>
        public bool IsHavePermission { get { return isHavePermission_; } set { isHavePermission_ = value; } }
        [XmlAttribute(AttributeName = "CurrentIndex")]
        public string CurrentIndex { get { return currentIndex_; } set { currentIndex_ = value; } }
    }
}
