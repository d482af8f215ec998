using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 标签页：ActivateCommand 选中本页
    /// </summary>
    public class AiTabItem : TabItem
    {
        private ICommand _activateCommand;

        public ICommand ActivateCommand
        {
            get { return _activateCommand ?? (_activateCommand = new GalaSoft.MvvmLight.CommandWpf.RelayCommand(() => IsSelected = true)); }
        }
    }
}
