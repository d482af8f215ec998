/*
 * Pairs a rectangle with an image source as read-write properties, a plain holder with no logic of
 * its own.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    public class BuySellSignalInfo
    {
        Rect _rect;
        ImageSource _ImageSource;
        public BuySellSignalInfo()
        {

        }

        public Rect DrawRect { get => _rect; set => _rect = value; }
        public ImageSource DrawImage { get => _ImageSource; set => _ImageSource = value; }
    }
}
