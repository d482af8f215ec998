/*
 * Attribute that records a module's ID, display name and namespace string, set once in the
 * constructor and exposed read-only. With no AttributeUsage on the class, it may be placed on any
 * target, once per target, and is inherited.
 */
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    public class AssemblyModuleEntryAttribute : Attribute
    {
        private ModuleIdEnum _moduleId;
        private string _moduleName;
        /// <summary>
        /// Holds the moduleNameSpace constructor argument, which ModuleNameSpace returns.
        /// </summary>
        private string _moduleClrName;
        public AssemblyModuleEntryAttribute(ModuleIdEnum moduleID, string moduleName, string moduleNameSpace)
        {
            _moduleId = moduleID;
            _moduleName = moduleName;
            _moduleClrName = moduleNameSpace;
        }

        /// <summary>
        /// 模块ID
        /// </summary>
        public ModuleIdEnum ModuleID
        {
            get
            {
                return _moduleId;
            }
        }
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleName
        {
            get
            {
                return _moduleName;
            }
        }

        /// <summary>
        /// 模块命名空间。
        /// </summary>
        public string ModuleNameSpace
        {
            get
            {
                return _moduleClrName;
            }
        }
    }
}
