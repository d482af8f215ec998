/*
 * Shows one transfer record as a three-by-three grid with a rule along the bottom. Six labelled
 * cells fill the first two rows, and the description spans the whole third row. Each labelled
 * property stores its raw value in the cell's Tag and shows the label plus that value. Reading a
 * property therefore gives back exactly what was set, not the shown text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// F10 资本运作里的一条股权转让（并购）：公告日期、交易金额、进度、转让方、受让方、说明、受让方性质
    /// </summary>
    public class AcquisitionBlock : UserControl
    {
        /// <summary>
        /// Field initializers place each cell. Row 0 holds date, amount and progress; row 1 holds
        /// transferor, transferee and transferee nature.
        /// </summary>
        private readonly TextBlock _noticedate = Cell(0, 0);
        private readonly TextBlock _dealamount = Cell(0, 1);
        private readonly TextBlock _progress = Cell(0, 2);
        private readonly TextBlock _s_comname = Cell(1, 0);
        private readonly TextBlock _g_gomname = Cell(1, 1);
        private readonly TextBlock _acceptperenature = Cell(1, 2);
        private readonly TextBlock _description = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(13, 3, 13, 8) };

        public AcquisitionBlock()
        {
            var grid = new Grid { Margin = new Thickness(0, 4, 0, 4) };
            // One loop adds three equal-width columns and three auto-height rows. The third row is
            // left for the description.
            for (int i = 0; i < 3; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
            foreach (var cell in new[] { _noticedate, _dealamount, _progress, _s_comname, _g_gomname, _acceptperenature })
                grid.Children.Add(cell);
            Grid.SetRow(_description, 2);
            Grid.SetColumnSpan(_description, 3);
            grid.Children.Add(_description);
            Content = new Border { BorderBrush = Brushes.DimGray, BorderThickness = new Thickness(0, 0, 0, 1), Child = grid };
        }

        /// <summary>公告日期</summary>
        public string Noticedate { get { return Value(_noticedate); } set { Set(_noticedate, "公告日期", value); } }

        /// <summary>交易金额（万元）</summary>
        public string Dealamount { get { return Value(_dealamount); } set { Set(_dealamount, "交易金额(万元)", value); } }

        /// <summary>交易进度</summary>
        public string Progress { get { return Value(_progress); } set { Set(_progress, "进度", value); } }

        /// <summary>转让方</summary>
        public string S_comname { get { return Value(_s_comname); } set { Set(_s_comname, "转让方", value); } }

        /// <summary>受让方</summary>
        public string G_gomname { get { return Value(_g_gomname); } set { Set(_g_gomname, "受让方", value); } }

        /// <summary>受让方性质</summary>
        public string Acceptperenature { get { return Value(_acceptperenature); } set { Set(_acceptperenature, "受让方性质", value); } }

        /// <summary>事件说明</summary>
        public string Description { get { return _description.Text; } set { _description.Text = value; } }

        private static TextBlock Cell(int row, int column)
        {
            // Ellipsis trimming shortens long values; the full value stays in the tooltip that Set
            // assigns.
            var text = new TextBlock { Margin = new Thickness(13, 3, 13, 3), TextTrimming = TextTrimming.CharacterEllipsis };
            Grid.SetRow(text, row);
            Grid.SetColumn(text, column);
            return text;
        }

        private static void Set(TextBlock cell, string label, string value)
        {
            // Tag keeps the raw value for the getter, and Text adds the label. For example, amount
            // "1200" shows 交易金额(万元)：1200 and reads back as "1200". A null or empty value shows --
            // and reads back as that same null or empty value.
            cell.Tag = value;
            cell.Text = string.Format("{0}：{1}", label, string.IsNullOrEmpty(value) ? "--" : value);
            cell.ToolTip = value;
        }

        /// <summary>
        /// Returns null until the property is first set, because Tag starts as null.
        /// </summary>
        private static string Value(TextBlock cell) => cell.Tag as string;
    }
}
