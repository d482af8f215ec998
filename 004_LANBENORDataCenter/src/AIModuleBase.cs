using LANBENOR.AvalonDock.Layout;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Base of every module panel ModuleManager creates: its identity, the selected quote(s), the
    /// hot keys, the crosslink message entry and the opened / actived / deactived / closing / closed
    /// life cycle of the pane.
    /// </summary>
    public class AIModuleBase : UserControl, IModuleBaseInfo, INotifyPropertyChanged
    {
        public AIModuleBase() : this(ModuleIdEnum.Default) { }

        public AIModuleBase(ModuleIdEnum moduleId)
        {
            ModuleId = moduleId;
            InstanceId = Guid.NewGuid();
            Loaded += (s, e) =>
            {
                if (isFirstLoad)
                {
                    isFirstLoad = false;
                    OnModuleOpened(e);
                }
                OnModuleActived(e);
            };
            Unloaded += (s, e) => OnModuleDeactived(e);
        }

        #region 标识

        public ModuleIdEnum ModuleId { get; private set; }

        public Guid InstanceId { get; private set; }

        public string SingletonID { get; protected set; }

        public virtual string CustomName => ModuleId.ToString();

        public string Uuid { get; set; }

        public bool IsOnline { get; set; }

        /// <summary>
        /// True until the pane has been loaded once.
        /// </summary>
        public bool isFirstLoad { get; set; } = true;

        public virtual void SetSingletonID(string singletonId)
        {
            SingletonID = singletonId;
        }

        #endregion

        #region 状态

        public LayoutContent LayoutContent { get; set; }

        /// <summary>
        /// Whether the pane hosting the module is the active one.
        /// </summary>
        public bool IsActived => LayoutContent != null && LayoutContent.IsActive;

        public MQuote mQuote { get; set; }

        public List<MQuote> mQuotes { get; set; }

        public bool IsAssignList { get; set; }

        public string AssignListName { get; set; }

        public string SelfGroupGuid { get; set; }

        public bool IsSelfStock { get; set; }

        public bool WithOutHotKeyHandled { get; set; }

        public List<Key> WithOutKeys { get; set; }

        public List<GlobalHotKeyMoel> CurrentHotKeys { get; set; }

        /// <summary>
        /// The element that takes the focus when the pane is actived.
        /// </summary>
        public IInputElement DefaultFocusedElement { get; set; }

        #endregion

        #region 生命周期

        public event RoutedEventHandler ModuleActived;

        public event RoutedEventHandler ModuleDeactived;

        public event RoutedEventHandler ModuleClosing;

        public event RoutedEventHandler ModuleClosed;

        protected virtual void OnModuleOpened(RoutedEventArgs e)
        {
        }

        protected virtual void OnModuleActived(RoutedEventArgs e)
        {
            DefaultFocusedElement?.Focus();
            ModuleActived?.Invoke(this, e);
        }

        protected virtual void OnModuleDeactived(RoutedEventArgs e)
        {
            ModuleDeactived?.Invoke(this, e);
        }

        protected virtual void OnModuleClosing(PluginOperEventArgs e)
        {
            ModuleClosing?.Invoke(this, e);
        }

        protected virtual void OnModuleClosed(RoutedEventArgs e)
        {
            ModuleClosed?.Invoke(this, e);
        }

        #endregion

        #region 消息

        public virtual void OnCrosslinkedMsg(IMessage msg)
        {
        }

        public virtual void BuryPointShowMsg()
        {
        }

        /// <summary>
        /// Posts one usage record of this module: the fields joined by '|' in the order given, the enums as
        /// their bury-point keys.
        /// </summary>
        public void SendBuryPointMsg(string eventId, BuryPoint_EventType eventType, BuryPoint_ActionType actionType = BuryPoint_ActionType.Default,
            string fromObject = "", string targetId = "", MQuote quote = null, string content = "",
            BuryPoint_LogType logType = BuryPoint_LogType.Client, BuryPoint_Color color = BuryPoint_Color.Black)
        {
            var line = string.Join("|", eventId, eventType.GetBuryPointKey(), actionType.GetBuryPointKey(), fromObject, targetId, quote?.SecCode, content, logType.GetBuryPointKey(), color.GetBuryPointKey(), ModuleId);
            DataCenterContext.PostBuryPointInfo(line);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
