using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The module menu: every entry names a module (Id = ModuleIdEnum), the assembly file and the
    /// class ModuleManager creates. Read once from the embedded Configuration/menuConfig.xml.
    /// </summary>
    public static class MenuManager
    {
        [XmlRoot("Menus")]
        public class MenuList
        {
            [XmlElement("Menu")]
            public List<MenuModel> Menus { get; set; } = new List<MenuModel>();
        }

        private static readonly Lazy<List<MenuModel>> _menus = new Lazy<List<MenuModel>>(Load);

        private static List<MenuModel> Load()
        {
            try
            {
                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LANBENOR.DataCenter.Configuration.menuConfig.xml"))
                {
                    return ((MenuList)new XmlSerializer(typeof(MenuList)).Deserialize(stream)).Menus;
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Logger.Error(e);
                return new List<MenuModel>();
            }
        }

        public static MenuModel GetMenu(ModuleIdEnum moduleId)
        {
            return _menus.Value.FirstOrDefault(m => m.Id == (int)moduleId);
        }

        /// <summary>
        /// A menu by the id a tab carries as ContentId: the module id as text or the brevity code.
        /// </summary>
        public static MenuModel GetMenu(string menuId)
        {
            return _menus.Value.FirstOrDefault(m => m.Id.ToString() == menuId || (!string.IsNullOrEmpty(m.BrevityCode) && m.BrevityCode == menuId));
        }

        /// <summary>
        /// The visible root menus (no parent): the top menu bar.
        /// </summary>
        public static void GetTopMenus(ref List<MenuModel> menus)
        {
            menus = _menus.Value.Where(m => m.IsVisible && m.ParentId == 0).ToList();
        }

        /// <summary>
        /// The visible menus given a default place (DefaultIndex above 0): the navigation bar.
        /// </summary>
        public static void GetHotMenus(out List<MenuModel> menus)
        {
            menus = _menus.Value.Where(m => m.IsVisible && m.DefaultIndex > 0).ToList();
        }

        /// <summary>
        /// The server's switch shows or hides the menus bound to a product authority; opening one
        /// still goes through the permission check.
        /// </summary>
        public static void SetMenuVisible(bool visible)
        {
            foreach (MenuModel menu in _menus.Value.Where(m => !string.IsNullOrEmpty(m.AuthorityId)))
            {
                menu.IsVisible = visible;
            }
        }
    }
}
