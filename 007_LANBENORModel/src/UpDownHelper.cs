/*
 * Holds a label, a number and a WPF Brush for one item. It is a plain container with no protocol
 * serialization and no change notification; each property only stores and returns its field.
 */
using System.Windows.Media;

namespace LANBENOR.Model
{
    public class UpDownHelper
    {
        private string _label;
        private double _number;
        private Brush _color;
        public UpDownHelper()
        {

        }
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
            }
        }
        public double Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }
        public Brush Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }
    }
}
