using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 设置改变的委托类型(改变自身)
    /// </summary>
    /// <param name="send">发送：this</param>
    /// <param name="args">参数：如是xx指标，它就是xx指标的参数类的模型类</param>
    public delegate void SettingChangedHandler(object send, IndexInfo args);
}
