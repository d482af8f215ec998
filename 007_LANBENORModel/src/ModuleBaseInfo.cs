/*
 * Base implementation of IModuleBaseInfo. It holds a module's identity (module id, instance Guid,
 * custom name) plus settable layout, quote, hotkey and watchlist state. ModuleId and InstanceId
 * have private setters and are assigned only in the constructors. OnCrosslinkedMsg does nothing,
 * and BuryPointShowMsg is virtual with an empty body. SetSingletonID always throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using LANBENOR.AvalonDock.Layout;
using LANBENOR.Core;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Model
{
    /// <summary>
    /// 模块基础信息
    /// </summary>
    public class ModuleBaseInfo: IModuleBaseInfo
    {

        /// <summary>
        /// Sets only ModuleId, so InstanceId stays Guid.Empty and CustomName stays null.
        /// </summary>
        public ModuleBaseInfo(ModuleIdEnum moduleId)
        {
            this.ModuleId = moduleId;
        }

        /// <summary>
        /// customName defaults to null when omitted. The instance Guid is stored as passed,
        /// including Guid.Empty.
        /// </summary>
        public ModuleBaseInfo(ModuleIdEnum moduleId, Guid instanceId,string customName=null)
        {
            this.ModuleId = moduleId;
            this.CustomName = customName;
            this.InstanceId = instanceId;
        }
        /// <summary>
        /// 当前模块id
        /// </summary>
        public Guid InstanceId { get; private set; }

        /// <summary>
        /// 模块Id
        /// </summary>
        public ModuleIdEnum ModuleId {get;private set;}

        /// <summary>
        /// 自定义标识文本
        /// </summary>
        public string CustomName { get; set; }


        /// <summary>
        /// 是否在线状态
        /// </summary>
        public bool IsOnline { get; set; }


        /// <summary>
        /// Null until assigned.
        /// </summary>
        public LayoutContent LayoutContent { get; set; }


        public MQuote mQuote { get; set; }

        /// <summary>
        /// mQuote and mQuotes are separate properties. Setting one does not affect the other, and
        /// both start null.
        /// </summary>
        public List<MQuote> mQuotes { get; set; }

        /// <summary>
        /// Starts false.
        /// </summary>
        public bool WithOutHotKeyHandled { get; set; } = false;


        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<GlobalHotKeyMoel> CurrentHotKeys { get; set; }

        /// <summary>
        /// 自选股ID
        /// </summary>
        public string SelfGroupGuid { get; set; } = string.Empty;

        /// <summary>
        /// 是否自选股
        /// </summary>
        public bool IsSelfStock { get; set; } = false;

        /// <summary>
        /// 模块中排除的Key
        /// </summary>
        public List<Key> WithOutKeys { get; set; }

        /// <summary>
        /// 是否是自选股,持仓股
        /// </summary>
        public string Uuid { get; set; } = "None";


        /// <summary>
        /// 是否自选股,持仓股
        /// </summary>
        public bool IsAssignList { get; set; } = false;

        /// <summary>
        /// 自选股,持仓股名称
        /// </summary>
        public string AssignListName { get; set; } = string.Empty;



        /// <summary>
        /// Empty body, so crosslinked messages sent to this class have no effect.
        /// </summary>
        public void OnCrosslinkedMsg(IMessage msg)
        {

        }

        /// <summary>
        /// Always throws NotSupportedException, whatever the argument.
        /// </summary>
        public void SetSingletonID(string singletonId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Virtual with an empty body. A subclass overrides it to do work; otherwise the call does
        /// nothing.
        /// </summary>
        public virtual void BuryPointShowMsg()
        {

        }
    }
}
