using System;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 注册给网页的 JS 对象：告诉页面它所在的模块和窗口
    /// </summary>
    public class BoundObject
    {
        /// <summary>
        /// 页面所在模块
        /// </summary>
        public ModuleIdEnum ModuleId { get; set; }

        /// <summary>
        /// 页面所在窗口的模块实例标识
        /// </summary>
        public string SingletonID { get; set; }

        /// <summary>
        /// 页面发来的动作及其数据
        /// </summary>
        public event Action<Tuple<ActionType, string>> OnMessage;

        /// <summary>
        /// 页面调用：发出动作（ActionType 的值）及其数据
        /// </summary>
        public void PostMessage(int actionType, string data)
        {
            OnMessage?.Invoke(Tuple.Create((ActionType)actionType, data));
        }
    }
}
