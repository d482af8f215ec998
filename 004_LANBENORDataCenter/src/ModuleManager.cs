/*
 * Keeps loaded UI modules per window: CacheWindowModules maps a window key to a dictionary of
 * modules by ModuleIdEnum, and the empty key is a root window created in the static constructor. A
 * module is built by loading its menu's assembly from the working directory and creating the
 * entrance class by reflection with the module id and the window key. GetModule reuses a cached
 * module or builds and caches one, while Register, SetModule and the UnRegister methods change the
 * cache directly. SetModule moves a module from the root window into a named one, and
 * UnRegisterWindow drops a whole window. The two obsolete methods work on ContainerContext instead
 * of this cache.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 类 ModuleManager 说明：模块管理类，主要封装了模块及其菜单逻辑。
    /// </summary>
    public static class ModuleManager
    {
        /// <summary>
        /// dll文件存放路径
        /// </summary>
        private static readonly string _dirPath;

        /// <summary>
        /// static ctor
        /// </summary>
        static ModuleManager()
        {
            // Taken once from the process working directory when the class is first used, with a
            // trailing backslash so assembly file names can be appended.
            _dirPath = Environment.CurrentDirectory + "\\";

            CacheWindowModules =
                new Dictionary<string, Dictionary<ModuleIdEnum, IModuleBaseInfo>>(); //容器对象所在的容器

            var rootDictionary = new Dictionary<ModuleIdEnum, IModuleBaseInfo>();
            // The root window under the empty key exists from the start, so GetModule and
            // OpenModule work without a prior Register.
            CacheWindowModules.Add(string.Empty, rootDictionary);
        }

        #region Public Propertys 

        public static string dirPath
        {
            get { return _dirPath; }
        }

        public static Dictionary<string, Dictionary<ModuleIdEnum, IModuleBaseInfo>> CacheWindowModules;

        /// <summary>
        /// 所有已经加载过的模块对象
        /// </summary>
        public static List<IModuleBaseInfo> AllModules
        {
            get
            {
                // A new list is built on each call, and a module cached under two window keys
                // appears twice.
                var userContainer = new List<IModuleBaseInfo>();
                foreach (var dict in CacheWindowModules.Values)
                {
                    userContainer.AddRange(dict.Values);
                }
                return userContainer;
            }
        }

        public static IModuleBaseInfo GetModule(MenuModel menu, string uuid = "")
        {
            IModuleBaseInfo module = null;
            Dictionary<ModuleIdEnum, IModuleBaseInfo> umModules;
            // An unknown window key returns null without creating anything; only known windows get
            // modules built on demand.
            if (CacheWindowModules.TryGetValue(uuid, out umModules))
            {
                if (!umModules.ContainsKey(menu.ModuleId))
                {
                    // CreateModule caches the new instance in this same window, so the next call
                    // for this menu returns it.
                    module = CreateModule(menu, uuid);
                }
                else
                {
                    module = umModules[menu.ModuleId];
                }
            }
            //载入模块对象
            return module;
        }

        public static void SetModule(IModuleBaseInfo module, string uuid = "")
        {
            if (!CacheWindowModules.ContainsKey(uuid))
            {
                CacheWindowModules.Add(uuid, new Dictionary<ModuleIdEnum, IModuleBaseInfo>());
            }
            Dictionary<ModuleIdEnum, IModuleBaseInfo> modules;
            // Putting a module into a named window removes the same module id from the root
            // window, so it lives in only one of the two.
            if (!string.IsNullOrWhiteSpace(uuid))
            {
                Dictionary<ModuleIdEnum, IModuleBaseInfo> rootModules;
                if (CacheWindowModules.TryGetValue(string.Empty, out rootModules))
                {
                    if (rootModules.ContainsKey(module.ModuleId))
                    {
                        rootModules.Remove(module.ModuleId);
                    }
                }
            }
            if (CacheWindowModules.TryGetValue(uuid, out modules))
            {
                if (!modules.ContainsKey(module.ModuleId))
                {
                    modules.Add(module.ModuleId, module);
                }
                else
                {
                    // An existing entry with the same id is replaced by the new instance.
                    modules[module.ModuleId] = module;
                }
            }
        }

        /// <summary>
        /// 打开模块
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        public static IModuleBaseInfo OpenModule(ModuleIdEnum moduleId)
        {
            IModuleBaseInfo module = null;
            var menu = MenuManager.GetMenu(moduleId);
            if (menu != null)
            {
                // Always uses the root window; returns null when MenuManager has no menu for the
                // id.
                module = GetModule(menu);
            }
            return module;
        }

        public static IModuleBaseInfo GetModule(IModuleBaseInfo module, string uuid)
        {
            var moduleId = module.ModuleId;

            IModuleBaseInfo umModule = null;
            Dictionary<ModuleIdEnum, IModuleBaseInfo> umModules;
            if (CacheWindowModules.TryGetValue(uuid, out umModules))
            {
                // A lookup by the given module's id only; it never creates a module, and it
                // returns null when the window or id is missing.
                umModules.TryGetValue(moduleId, out umModule);
            }

            return umModule;
        }


        /// <summary>
        /// 注册模块
        /// </summary>
        /// <param name="moduleInfo">模块模块</param>
        /// <returns></returns>
        public static void Register(IModuleBaseInfo moduleInfo, string uuid = "")
        {
            if (moduleInfo == null)
            {
                return;
            }

            Dictionary<ModuleIdEnum, IModuleBaseInfo> umModules;
            // A window key seen for the first time gets its own dictionary.
            if (!CacheWindowModules.TryGetValue(uuid, out umModules))
            {
                umModules = new Dictionary<ModuleIdEnum, IModuleBaseInfo>();
                CacheWindowModules.Add(uuid, umModules);
            }
            // Remove then Add means registering again replaces the old instance instead of
            // throwing on a duplicate key.
            if (umModules.ContainsKey(moduleInfo.ModuleId))
            {
                umModules.Remove(moduleInfo.ModuleId);
            }
            umModules.Add(moduleInfo.ModuleId, moduleInfo);
        }

        /// <summary>
        /// 取消注册模块
        /// </summary>
        /// <param name="moduleInfo">模块模块</param>
        /// <returns></returns>
        [Obsolete]
        public static bool UnRegister(IModuleBaseInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                return false;
            }
            // Works on ContainerContext under the module id's name and does not touch
            // CacheWindowModules.
            return ContainerContext.UnRegisterInstance<IModuleBaseInfo>(moduleInfo, moduleInfo.ModuleId.ToString());
        }

        /// <summary>
        /// 是否已经注册了这个模块的实例
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        [Obsolete]
        public static bool HasInstance(ModuleIdEnum moduleId)
        {
            if (ContainerContext.IsRegistered<IModuleBaseInfo>(moduleId.ToString()))
            {
                return true;
            }
            return false;
        }

        public static void UnRegister(IModuleBaseInfo moduleInfo, string uuid = "")
        {
            if (moduleInfo == null)
            {
                return;
            }

            Dictionary<ModuleIdEnum, IModuleBaseInfo> umModules;
            // An unknown window key is added with an empty dictionary even though there is nothing
            // to remove from it.
            if (!CacheWindowModules.TryGetValue(uuid, out umModules))
            {
                umModules = new Dictionary<ModuleIdEnum, IModuleBaseInfo>();
                CacheWindowModules.Add(uuid, umModules);
            }
            if (umModules.ContainsKey(moduleInfo.ModuleId))
            {
                umModules.Remove(moduleInfo.ModuleId);
            }
        }

        public static void UnRegisterWindow(string uuid = "")
        {
            //线上崩溃，不清楚原因，先加判断
            Dictionary<ModuleIdEnum, IModuleBaseInfo> umModules;
            if (CacheWindowModules.TryGetValue(uuid, out umModules))
            {
                umModules.Clear();

                // Removing the empty key also drops the root window; GetModule and OpenModule then
                // return null for it until Register or SetModule adds the key again.
                CacheWindowModules.Remove(uuid);
            }
        }

        /// <summary>
        /// 创建新的Module实例，并缓存到对应窗口的模块容器中
        /// </summary>
        /// <param name="menu"></param>
        /// <param name="uuid"></param>
        /// <returns></returns>
        private static IModuleBaseInfo CreateModule(MenuModel menu, string uuid)
        {
            // The assembly is loaded from the working directory each call, before the id is
            // checked.
            var assembly = Assembly.LoadFile(dirPath + menu.AssemblyFile);
            AIModuleBase module = null;
            ModuleIdEnum moduleId;
            // menu.Id must parse as a ModuleIdEnum or an exception is thrown; a parsed id is
            // passed, with the window key, to the entrance class constructor.
            if (Enum.TryParse<ModuleIdEnum>(menu.Id.ToString(), out moduleId))
            {
                module = assembly.CreateInstance(menu.EntranceClass, true, BindingFlags.CreateInstance, null,
                    new object[] { moduleId, uuid }, null, null) as AIModuleBase;
                // When the entrance class is not found or is not an AIModuleBase, null is returned
                // and nothing is cached.
                if (module != null)
                {
                    module.IsOnline = true;
                    Dictionary<ModuleIdEnum, IModuleBaseInfo> umModules;
                    if (!CacheWindowModules.TryGetValue(uuid, out umModules))
                    {
                        umModules = new Dictionary<ModuleIdEnum, IModuleBaseInfo>();
                        CacheWindowModules.Add(uuid, umModules);
                    }
                    if (umModules.ContainsKey(menu.ModuleId))
                    {
                        umModules.Remove(menu.ModuleId);
                    }
                    // The instance is cached under menu.ModuleId, not under the id parsed from
                    // menu.Id.
                    umModules.Add(menu.ModuleId, module);
                }
            }
            else
            {
                throw new Exception(string.Format("Invalid module id {0} ({1})", menu.Id, menu.DisplayName));
            }
            return module;
        }

        /// <summary>
        /// 获取程序集上的模块入口特性
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private static AssemblyModuleEntryAttribute GetModuleEntryAttribute(Assembly assembly)
        {
            if (assembly == null)
            {
                return null;
            }
            var attributes = assembly.GetCustomAttributes(typeof(AssemblyModuleEntryAttribute), false);
            if (attributes.Length != 0)
            {
                // Only the first matching attribute is used; an assembly without one gives null.
                return (AssemblyModuleEntryAttribute)attributes[0];
            }
            return null;
        }

        /// <summary>
        /// 创建新的Module实例（不缓存）
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        public static IModuleBaseInfo CreateModule(MenuModel menu)
        {
            // Each call makes a fresh window key, so every instance is new and separate, and it is
            // never added to CacheWindowModules.
            var uuid = Guid.NewGuid().ToString();
            var assembly = Assembly.LoadFile(dirPath + menu.AssemblyFile);
            AIModuleBase module = null;
            ModuleIdEnum moduleId;
            if (Enum.TryParse<ModuleIdEnum>(menu.Id.ToString(), out moduleId))
            {
                module = assembly.CreateInstance(menu.EntranceClass, true, BindingFlags.CreateInstance, null,
                    new object[] { moduleId, uuid }, null, null) as AIModuleBase;
                if (module != null)
                {
                    module.IsOnline = true;
                }
            }
            else
            {
                throw new Exception(string.Format("Invalid module id {0} ({1})", menu.Id, menu.DisplayName));
            }
            return module;
        }
        #endregion        
    }


}
