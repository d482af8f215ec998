/*
 * Describes a menu tree loaded with XmlSerializer: a MenuRoot element holds top-level Menu
 * elements, each mapped onto a MenuModel through attributes, and each Menu can nest more Menu
 * elements as its Children. Besides the XML-bound data, MenuModel offers views derived from its
 * own fields: the Id cast to a module enum, an Id alias, and the last dotted segment of its
 * brevity code.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public class MenuModel 
    {
        [XmlAttribute(AttributeName = "Id")]
        public int Id { get; set; }
        [XmlAttribute(AttributeName = "Name")]
        public string Name{get;set;}

        //简写码
        [XmlAttribute(AttributeName = "BrevityCode")]
        public string BrevityCode { get; set; }

        //菜单名称
        [XmlAttribute(AttributeName = "DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute(AttributeName = "DefaultIndex")]
        public int DefaultIndex { get; set; }

        /// <summary>
        /// The XML attribute is named AssemlbyFile, so menu XML must use that spelling for the
        /// value to reach AssemblyFile.
        /// </summary>
        [XmlAttribute(AttributeName = "AssemlbyFile")]
        public string AssemblyFile { get; set; }

        [XmlAttribute(AttributeName = "EntranceClass")]
        public string EntranceClass { get; set; }

        [XmlAttribute(AttributeName = "IsVisible")]
        public bool IsVisible { get; set; }

        [XmlAttribute(AttributeName = "ParentId")]
        public int ParentId { get; set; }

        [XmlAttribute(AttributeName = "Image")]
        public string Image { get; set; }

        [XmlAttribute(AttributeName = "FocusImage")]
        public string FocusImage { get; set; }


        /// <summary>
        /// These initializers supply the value when the attribute is absent, because XmlSerializer
        /// only assigns attributes that are present in the element.
        /// </summary>
        [XmlAttribute(AttributeName = "CanClose")]
        public bool CanClose { get; set; } = true;

        [XmlAttribute(AttributeName = "CanFloat")]
        public bool CanFloat { get; set; } = false;

        //默认一直活着,不释放
        [XmlAttribute(AttributeName = "LifeTime")]
        public string LifeTime { get; set; } = "always";


        //打开方式
        [XmlAttribute(AttributeName = "MenuOpenType")]
        public MenuOpenEnum MenuOpenType { get; set; }

        [XmlAttribute(AttributeName = "ExtraData")]
        public string ExtraData { get; set; }

        [XmlAttribute(AttributeName = "AuthorityId")]
        public string AuthorityId { get; set; }

        [XmlAttribute(AttributeName = "AuthorityName")]
        public string AuthorityName { get; set; }

        [XmlAttribute(AttributeName = "ParentMenuName")]
        public string ParentMenuName { get; set; }

        /// <summary>
        /// ParentID and ParentId bind to different attribute names, since XML names are
        /// case-sensitive, and nothing here keeps the two values in step.
        /// </summary>
        [XmlAttribute(AttributeName = "ParentID")]
        public int ParentID { get; set; }

        #region 启动时是否预加载该模块
        [XmlAttribute(AttributeName = "PreLoad")]
        public bool PreLoad { get; set; }

        /// <summary>
        /// 菜单排列顺序（小的在前）
        /// </summary>
        [XmlAttribute(AttributeName = "Order")]
        public int Order { get; set; }
        #endregion 启动时是否预加载该模块

        /// <summary>
        /// Nested Menu elements inside a Menu fill this list, so the tree can be any depth.
        /// </summary>
        [XmlElement("Menu")]
        public List<MenuModel> Children { get; set; }

        /// <summary>
        /// Any Id converts, including numbers with no named enum member; because it is get-only,
        /// XmlSerializer skips it.
        /// </summary>
        public ModuleIdEnum ModuleId
        {
            get
            {
                return (ModuleIdEnum)this.Id;
            }
        }

        /// <summary>
        /// Returns null for a null or empty code, otherwise the text after the last dot: "a.b.c"
        /// gives "c", "c" gives itself and "a." gives an empty string.
        /// </summary>
        public string GetSimpleCode()
        {
            if(string.IsNullOrEmpty(this.BrevityCode)) return null;
            return this.BrevityCode.Split('.').LastOrDefault();
        }

        /// <summary>009 spelling of Id</summary>
        public int MenuId { get => Id; set => Id = value; }

        /// <summary>打开菜单后要执行的动作</summary>
        public LANBENOR.Model.ComponetModel.ActionType ActionType { get; set; }
    }


   
    [XmlRoot("MenuRoot")]
    public class MenusModel
    {
        /// <summary>
        /// Starts with an empty list so code can read Children on a new root without a null check.
        /// </summary>
        public MenusModel()
        {
            Children = new List<MenuModel>();
        }

        [XmlElement(ElementName = "Menu")]
        public List<MenuModel> Children { get; set; }
    }
}
