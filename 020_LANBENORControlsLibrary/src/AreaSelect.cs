using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 地区选择
    /// </summary>
    public class AreaSelect : ContentControl
    {
        private readonly TextBox province = new TextBox { MinWidth = 80, Margin = new System.Windows.Thickness(0, 0, 6, 0) };
        private readonly TextBox city = new TextBox { MinWidth = 80 };

        /// <summary>
        /// 省或市修改后（失去焦点时）引发
        /// </summary>
        public event System.EventHandler<AreaEventArgs> AreaSelectedEvent;

        public AreaSelect()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(province);
            panel.Children.Add(city);
            Content = panel;
            province.LostFocus += (s, e) => RaiseIfChanged();
            city.LostFocus += (s, e) => RaiseIfChanged();
        }

        private string lastProvince = string.Empty;
        private string lastCity = string.Empty;

        public void SetArea(string provinceName, string cityName)
        {
            lastProvince = province.Text = provinceName ?? string.Empty;
            lastCity = city.Text = cityName ?? string.Empty;
        }

        private void RaiseIfChanged()
        {
            if (province.Text == lastProvince && city.Text == lastCity)
                return;
            lastProvince = province.Text;
            lastCity = city.Text;
            AreaSelectedEvent?.Invoke(this, new AreaEventArgs(lastProvince, lastCity));
        }
    }
}
