/*
 * Bindable combo box item with display text, a value and a brush. Each setter stores the new value
 * and then raises a change notice through ViewModelBase.
 */
namespace LANBENOR.Model.ComponetModel
{
    using LANBENOR.Utility;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Windows.Media;

    public class MComboBoxItem : ViewModelBase
    {
        private string _display;
        private string _value;
        private Brush _color;

        public string Display
        {
            get => 
                this._display;
            set
            {
                this._display = value;
                // The notice is raised even when the value is unchanged, because there is no
                // equality check. The lambda names the property, so a rename keeps the notice in
                // step.
                base.OnPropertyChanged<string>(() => this.Display);
            }
        }

        public string Value
        {
            get => 
                this._value;
            set
            {
                this._value = value;
                base.OnPropertyChanged<string>(() => this.Value);
            }
        }

        public Brush Color
        {
            get => 
                this._color;
            set
            {
                this._color = value;
                base.OnPropertyChanged<Brush>(() => this.Color);
            }
        }
    }
}
