/*
 * Describes one label/value cell in a quote snapshot panel. It holds the label text and its brush,
 * the value text with its foreground and background brushes, and a separate unit string, so the
 * number and its unit can be styled independently. Each setter stores the value and raises change
 * notification unconditionally. The value background starts out transparent, while the other
 * brushes stay null until assigned, leaving their look to the bound template.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock.Model
{
    public class QuoteSnapshotItemModel : ViewModelBase
    {
        private string _Lable;
        public string Lable
        {
            get { return _Lable; }
            set
            {
                _Lable = value;
                OnPropertyChanged(() => Lable);
            }
        }

        private Brush _LableBrush;
        public Brush LableBrush
        {
            get { return _LableBrush; }
            set
            {
                _LableBrush = value;
                OnPropertyChanged(() => LableBrush);
            }
        }


        private string _Text;
        public string Text
        {
            get { return _Text; }
            set
            {
                _Text = value;
                OnPropertyChanged(() => Text);
            }
        }

        private Brush _ValueBrush;
        public Brush ValueBrush
        {
            get { return _ValueBrush; }
            set
            {
                _ValueBrush = value;
                OnPropertyChanged(() => ValueBrush);
            }
        }

        /// <summary>
        /// Defaults to transparent so the cell has a non-null background before any highlight is
        /// set.
        /// </summary>
        private Brush _ValueBackgrounBrush = ConvertConst.TransparentColor;
        public Brush ValueBackgrounBrush
        {
            get { return _ValueBackgrounBrush; }
            set
            {
                _ValueBackgrounBrush = value;
                OnPropertyChanged(() => ValueBackgrounBrush);
            }
        }

        private string _Unit;
        public string Unit
        {
            get { return _Unit; }
            set
            {
                _Unit = value;
                OnPropertyChanged(() => Unit);
            }
        }
    }
}
