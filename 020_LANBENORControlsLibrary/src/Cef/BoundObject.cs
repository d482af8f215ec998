using LANBENOR.Model;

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
    }
}
