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
    }
}
