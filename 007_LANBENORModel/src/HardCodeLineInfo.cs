/*
 * Plain settings holder for a line's brush, thickness and draw type, plus an Enable flag. Unlike
 * the protocol types here, it has no encode or decode methods.
 */
using LANBENOR.Core.Protocol;
using System.Windows.Media;

namespace LANBENOR.Model
{
    public class HardCodeLineInfo
    {
        public bool Enable = false;
        #region 属性

        /// <summary>
        /// Brushes.AliceBlue is a shared frozen brush, so it must be replaced rather than modified
        /// in place.
        /// </summary>
        private Brush hardCodeLineBrush = Brushes.AliceBlue;
        private double hardCodeLineThick = 1;
        private EnumFDrawType hardCodeLineType = EnumFDrawType.ConnectionLine;
        public Brush HardCodeLineBrush
        {
            get { return hardCodeLineBrush; }
            set { hardCodeLineBrush = value; }
        }
        public double HardCodeLineThick
        {
            get { return hardCodeLineThick; }
            set { hardCodeLineThick = value; }
        }
        public EnumFDrawType HardCodeLineType
        {
            get { return hardCodeLineType; }
            set { hardCodeLineType = value; }
        }

        #endregion
    }
}
