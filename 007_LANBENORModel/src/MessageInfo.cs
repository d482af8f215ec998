/*
 * Contracts for messages passed between UI modules. A message names its sender and receiver
 * modules and carries its content, a window identifier and a handled flag, and ForceReceive takes
 * priority over Receiver. Modules expose their layout content, quote selection, hot-key settings
 * and identity, and they take messages through OnCrosslinkedMsg. IMultiInstance lets the system
 * assign a module type and instance GUID.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.Model.ComponetModel;
using System.Collections.Generic;
using System.Windows.Input;

namespace LANBENOR.Model
{
    public interface IMessage
    {
        IModuleBaseInfo Sender { get; }

        /// <summary>
        /// 接受者
        /// </summary>
        IModuleBaseInfo Receiver { get; }

        /// <summary>
        /// 要传递的消息
        /// </summary>
        object MsgContent { get; }

        /// <summary>
        /// 是否已处理消息
        /// </summary>
        bool IsHandled { get; }

        /// <summary>
        /// 是否强制发送，优先级大于Receiver
        /// </summary>
        bool ForceReceive { get; }

        /// <summary>
        /// 窗口唯一标识
        /// </summary>
        string WindowUuid { get; }

        BuryPointSourceInfo buryPoint { get; }

        /// <summary>
        /// 命令名：消息内容为文本时即该文本，否则为空
        /// </summary>
        string ActionName { get; }
    }

    /// <summary>
    /// 模块通用信息
    /// </summary>
    public interface IModuleBaseInfo
    {
        LayoutContent LayoutContent { get; set; }

        MQuote mQuote { get; set; }

        List<MQuote> mQuotes { get; set; }

        bool IsAssignList { get; set; }

        string AssignListName { get; set; }

        string SelfGroupGuid { get; set; }

        bool IsSelfStock { get; set; }

        /// <summary>
        /// InstanceId is get-only here, unlike the string Uuid below, which callers may set.
        /// </summary>
        System.Guid InstanceId { get; }

        ModuleIdEnum ModuleId { get; }

        string CustomName { get; }
        
        /// <summary>
        /// The member through which a module is handed an IMessage from another module.
        /// </summary>
        void OnCrosslinkedMsg(IMessage msg);

        #region 热键处理组件 加载
        bool WithOutHotKeyHandled { get; set; }
        List<Key> WithOutKeys { get; set; }
        #endregion

        List<GlobalHotKeyMoel> CurrentHotKeys { get; set; }

        string Uuid { get; set; }

        void SetSingletonID(string singletonId);

        void BuryPointShowMsg();

        bool IsOnline { get; set; }
    }

    /// <summary>
    /// ModuleId and Guid are read-only here, so SetMultiInstanceInfo is the only member in this
    /// interface that supplies both values.
    /// </summary>
    public interface IMultiInstance
    {
        /// <summary>
        /// 模块类型ID
        /// <remarks>
        /// 实际创建模块时需要用此ID进行枚举创建
        /// </remarks>
        /// </summary>
        ModuleIdEnum ModuleId { get; }

        /// <summary>
        /// 模块实例GUID
        /// </summary>
        System.Guid Guid { get; }

        /// <summary>
        /// 系统赋值模块类型及GUID到当前对象
        /// </summary>
        void SetMultiInstanceInfo(ModuleIdEnum moduleId, System.Guid guid);
    }
}
