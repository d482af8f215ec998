using System.Windows;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 当选择项发生了更变
    /// </summary>
    /// <param name="newGroupType">新的分组类型</param>
    /// <param name="oldGroupType">旧的分组类型</param>
    public delegate void SelectionChangedHandle(string newGroupType, string oldGroupType);
}
