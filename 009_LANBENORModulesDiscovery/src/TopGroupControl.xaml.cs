/*
 * Draws a TopBlockGroupModel as a stack of grid rows, one per TopBlockModel, and turns clicks on
 * those rows into a bubbling TopBlockClick event. Setting DataContent calls Init, which clears
 * ctnBase and calls addRow for each block. Each row stacks a background border bound to the
 * block's BKGroundColor, a transparent clickable overlay that carries the block in its Tag, the
 * name text and a right-aligned value. A single click re-raises the mouse event as TopBlockClick.
 * A double click first sends the clicked code, with the codes of every block in the group, to the
 * IndividualShare module, then raises TopBlockClick later through the dispatcher.
 */
using LANBENOR.ControlsLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using System.Windows.Data;
using System.Windows.Media;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// TopGroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class TopGroupControl : UserControl
    {
        /// <summary>
        /// Dependency property holding the group to show; its change callback rebuilds the rows.
        /// </summary>
        public static readonly DependencyProperty DataContentProperty =
            DependencyProperty.Register(
            "DataContent",
            typeof(TopBlockGroupModel),
            typeof(TopGroupControl),
            new PropertyMetadata(null, DataContentValueChanged));

        /// <summary>
        /// Bubbling routed event, so any ancestor can handle a row click without a reference to
        /// this control.
        /// </summary>
        public static readonly RoutedEvent TopBlockClickEvent = EventManager.RegisterRoutedEvent("TopBlockClick", RoutingStrategy.Bubble, typeof(MouseButtonEventHandler), typeof(TopGroupControl));

        public event MouseButtonEventHandler TopBlockClick
        {
            add { this.AddHandler(TopBlockClickEvent, value); }
            remove { this.RemoveHandler(TopBlockClickEvent, value); }
        }
        protected virtual void OnTopBlockClick(object sender, MouseButtonEventArgs args)
        {
            // A fresh args object is needed because the incoming one is already routing as
            // PreviewMouseLeftButtonDown; device, timestamp, button and Source are copied over,
            // and the event then routes from this control.
            MouseButtonEventArgs e = new MouseButtonEventArgs(args.MouseDevice, args.Timestamp, args.ChangedButton);
            e.RoutedEvent = TopBlockClickEvent;
            e.Source = args.Source;
            this.RaiseEvent(e);
        }
        public TopBlockGroupModel DataContent
        {
            get { return (TopBlockGroupModel)this.GetValue(DataContentProperty); }
            set { this.SetValue(DataContentProperty, value); }

        }
        private static void DataContentValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TopGroupControl cw = d as TopGroupControl;
            if (cw == null)
            {
                return;
            }
            // A null or non-TopBlockGroupModel new value is ignored, so the previous rows stay on
            // screen.
            TopBlockGroupModel dataModel = e.NewValue as TopBlockGroupModel;
            if (dataModel != null)
            {
                cw.Init(dataModel);
            }
        }
        public TopGroupControl()
        {
            this.InitializeComponent();
        }
        public void Init(TopBlockGroupModel model)
        {
            if (model == null)
                return;
            // Rows and children are cleared first, so each Init replaces the grid's content rather
            // than adding to it.
            this.ctnBase.RowDefinitions.Clear();
            this.ctnBase.Children.Clear();

            if (model != null)
            {
                // ToList copies the sequence before iterating; a null TopBlocks produces no rows.
                model.TopBlocks?.ToList().ForEach(e =>
                {
                    addRow(e);
                });
            }
        }

        /// <summary>
        /// Builds one row and its four elements; a null block adds nothing and leaves no empty row.
        /// </summary>
        private void addRow(TopBlockModel topBlock)
        {
            if (topBlock == null)
                return;

            // Star height shares the grid's height equally among rows, with each row kept at least
            // 24 high.
            RowDefinition row = new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Star),
                MinHeight = 24,
            };
            this.ctnBase.RowDefinitions.Add(row);
            // The new row was appended, so its index equals the row count minus one (for example 2
            // for the third block).
            var rowIndex = this.ctnBase.RowDefinitions.IndexOf(row);

            var border2 = new Border()
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            // One-way binding with StringToBrushConverter, so later BKGroundColor changes on the
            // block repaint the background.
            border2.SetBinding(Border.BackgroundProperty, new Binding("BKGroundColor")
            {
                Source = topBlock,
                Converter = new StringToBrushConverter(),
                Mode = BindingMode.OneWay
            });
            Grid.SetRow(border2, rowIndex);

            // The transparent overlay still takes hit tests, and with ZIndex 999 it sits above the
            // two text blocks, so presses anywhere on the row land here.
            var border = new Border()
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Background = Brushes.Transparent,
                Tag = topBlock,
            };
            border.PreviewMouseLeftButtonDown += bdMouseDown;
            border.Cursor = Cursors.Hand;
            Panel.SetZIndex(border, 999);

            Grid.SetRow(border, rowIndex);

            var stockName = new TextBlock()
            {
                Text = topBlock.StockName,
                Margin = new Thickness(5, 0, 0, 0),
                FontSize = 13,
            };
            Grid.SetRow(stockName, rowIndex);

            TextBlock tb;
            // Stock-type blocks show the UpLimit count in a format string; every other calc type
            // shows Rise.
            if (topBlock.Calc_Type == E_BLOCK_CALC_TYPE.Stock)
            {
                tb = new TextBlock()
                {
                    Text = string.Format("{0}家涨停", topBlock.UpLimit),
                    TextAlignment = TextAlignment.Right,
                    Margin = new Thickness(0, 0, 5, 0),
                    FontSize = 13,
                };
            }
            else
            {
                float ris = 0;
                tb = new TextBlock() { DataContext = topBlock };

                // Rise is text: "1.234" shows as "1.23", while an empty or unparsable value leaves
                // the Text unset.
                if (!string.IsNullOrEmpty(topBlock.Rise))
                    if (float.TryParse(topBlock.Rise, out ris))
                        tb.Text = ris.ToString("f2");

                // The style is looked up by resource key, and the block is the DataContext so that
                // style has a source to bind to.
                tb.SetResourceReference(TextBlock.StyleProperty, "NfTwoColorStyle");
            }

            Grid.SetRow(tb, rowIndex);


            // Adding in this order puts the background first and the overlay and texts after it;
            // the overlay's ZIndex still keeps it on top.
            this.ctnBase.Children.Add(border2);
            this.ctnBase.Children.Add(border);
            this.ctnBase.Children.Add(stockName);
            this.ctnBase.Children.Add(tb);
        }
        /// <summary>
        /// Handles presses on a row overlay; the sender is always an overlay border whose Tag holds
        /// its TopBlockModel.
        /// </summary>
        private void bdMouseDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;

            // During a double click this handler runs twice, with ClickCount 1 and then 2, so
            // TopBlockClick is raised once for each press.
            if (e.ClickCount == 1)
            {
                OnTopBlockClick(element, e);
            }

            if (e.ClickCount > 1)
            {
                var par = element.Tag as TopBlockModel;
                if (par != null)
                {
                    // The quote list holds the codes of every block in DataContent, in display
                    // order, so the receiving module gets the whole group along with the clicked
                    // code.
                    var quoteList = new List<MQuote>();

                    this.DataContent?.TopBlocks?.ToList()?.ForEach(block =>
                   {
                       quoteList.Add(new MQuote(block.SecCode));
                   });

                    MQuote msg = new MQuote(par.SecCode);
                    // The message carries the clicked code as its main quote, the sender type
                    // Home, the group list, and the tag "StockDetailClicked".
                    MMsgContent m = new MMsgContent(msg, SenderType.Home, quoteList) { Tag = "StockDetailClicked" };
                    LANBENOR.Utility.Singleton<DataCenter.CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, m);

                    // Posting at ContextIdle lets the send and pending work finish before
                    // TopBlockClick is raised for the second press.
                    Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
                    {
                        OnTopBlockClick(element, e);
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                }
            }
        }
    }
}
