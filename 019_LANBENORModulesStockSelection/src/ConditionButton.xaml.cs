/*
 * Shows one filter condition as a bordered button whose popup lists the condition's options as
 * radio buttons. Hovering the border opens the popup, and moving the pointer away from the area
 * around it closes it. Clicking an option toggles it, tags the option's MCondition with Select or
 * Unselect and raises the bubbling SelectionChanged routed event. Check, Clear and ClearAll let
 * outer code copy selections into the IsChecked flags of Condition.vtCondition. The isChecked
 * field remembers whether the button shows its checked look, so hover styling never overwrites a
 * selected state.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// Interaction logic for ConditionButton.xaml.
    /// </summary>
    public partial class ConditionButton : UserControl
    {
        /// <summary>
        /// Selection changed event.
        /// </summary>
        [Description("选择事件")]
        public event GenericRoutedEventHandler<MCondition> SelectionChanged
        {
            add
            {
                AddHandler(SelectionChangedEvent, value);
            }
            remove
            {
                RemoveHandler(SelectionChangedEvent, value);
            }
        }

        /// <summary>
        /// Condition DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty ConditionProperty = DependencyProperty.Register("Condition", typeof(MainFactorDesc), typeof(ConditionButton), new PropertyMetadata(null));

        /// <summary>
        /// SelectionChanged RoutedEvent.
        /// </summary>
        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MCondition>), typeof(StockSelectionSearch));

        /// <summary>
        /// Gets or sets Condition.
        /// </summary>
        public MainFactorDesc Condition
        {
            get
            {
                return (MainFactorDesc)GetValue(ConditionProperty);
            }
            set
            {
                this.SetValue(ConditionProperty, value);
            }
        }

        /// <summary>
        /// True while the button shows its checked look; it is set only through ChangeStyle and
        /// read by ChangeMouseOverStyle.
        /// </summary>
        private bool isChecked = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionButton"/> class.
        /// </summary>
        public ConditionButton()
        {
            InitializeComponent();

            // Hovering the border opens the popup, pointer moves over the whole control close it,
            // and the popup's Opened and Closed events drive the hover styling.
            border.MouseEnter += Border_MouseEnter;

            PreviewMouseMove += ConditionButton_PreviewMouseMove;

            PART_Popup.Opened += PART_Popup_Opened;

            PART_Popup.Closed += PART_Popup_Closed;
        }

        /// <summary>
        /// On Selection changed.
        /// </summary>
        /// <param name="args">Type of the GenericRoutedEventArgs.</param>
        protected virtual void OnSelectionChanged(GenericRoutedEventArgs<MCondition> args)
        {
            RaiseEvent(args);
        }

        /// <summary>
        /// Check item.
        /// </summary>
        /// <param name="item">MCondition.</param>
        public void Check(MCondition item)
        {
            // Acts only on items of this condition's factor, or on a ParentID of -1, which every
            // button accepts; Condition must be set before calling. Only the first unchecked
            // option whose Value text equals item.Value is marked, e.g. options 1, 2 and 3 with
            // item.Value "2" mark only the second.
            if (item.ParentID == Condition.iFactorID || item.ParentID == -1)
            {
                if (Condition.vtCondition != null)
                {
                    foreach (var i in Condition.vtCondition)
                    {
                        if (!i.IsChecked)
                        {
                            if (i.Value.ToString() == item.Value)
                            {
                                i.IsChecked = true;
                                break;
                            }
                        }
                    }
                }

                // The checked look is applied whenever the item passes the ParentID test, even if
                // no option matched its value.
                ChangeStyle(true);
            }
        }

        /// <summary>
        /// Clear item.
        /// </summary>
        /// <param name="item">MCondition.</param>
        public void Clear(MCondition item)
        {
            // Mirror of Check: only the first checked option with the same value text is unmarked.
            if (item.ParentID == Condition.iFactorID || item.ParentID == -1)
            {
                if (Condition.vtCondition != null)
                {
                    foreach (var i in Condition.vtCondition)
                    {
                        if (i.IsChecked)
                        {
                            if (i.Value.ToString() == item.Value)
                            {
                                i.IsChecked = false;
                                break;
                            }
                        }
                    }
                }

                // Switches to the default look even if other options of this condition are still
                // checked.
                ChangeStyle(false);
            }
        }

        /// <summary>
        /// Clear all items.
        /// </summary>
        public void ClearAll()
        {
            // Unlike Check and Clear there is no ParentID filter; every option is unmarked and the
            // look is reset. Condition must still be set.
            if (Condition.vtCondition != null)
            {
                foreach (var i in Condition.vtCondition)
                {
                    if (i.IsChecked)
                    {
                        i.IsChecked = false;
                    }
                }
            }

            ChangeStyle(false);
        }

        /// <summary>
        /// Close popup.
        /// </summary>
        public void ClosePopup()
        {
            PART_Popup.IsOpen = false;
        }

        private void ConditionButton_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Marking the move handled keeps it from reaching handlers further along the route.
            e.Handled = true;

            // The position is relative to popBorder, so a negative Y means the pointer is above
            // the popup, over the button itself.
            var position = e.GetPosition(popBorder);

            var width = border.ActualWidth;
            var height = border.ActualHeight;

            if (PART_Popup.IsOpen)
            {
                // Closes when the pointer is left of the popup, more than one button height above
                // it, past the items' width, more than the button height plus 15 below the items'
                // bottom, or above the popup and right of the button. Because && binds tighter
                // than ||, each zero check skips only its own test while the items are unmeasured.
                // Example: with a button 30 high and items 200 high, the popup closes once Y
                // exceeds 245.
                if (position.X < 0 || position.Y < -height || position.X > itemsControl.ActualWidth && itemsControl.ActualWidth != 0 || (position.Y - height - 15) > itemsControl.ActualHeight && itemsControl.ActualHeight != 0 || position.Y < 0 && position.X > width)
                {
                    PART_Popup.IsOpen = false;
                }
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            // Setting IsOpen to false first closes and reopens a popup that is already open, so
            // Opened fires again and the hover look is applied again.
            PART_Popup.IsOpen = false;
            PART_Popup.IsOpen = true;
        }

        private void PART_Popup_Closed(object sender, System.EventArgs e)
        {
            ChangeMouseOverStyle(false);
        }

        private void PART_Popup_Opened(object sender, System.EventArgs e)
        {
            ChangeMouseOverStyle(true);
        }

        private void RadioButton_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the press suppresses the RadioButton's own behaviour, which can only check
            // it; toggling here lets a second click uncheck an option.
            e.Handled = true;

            RadioButton rb = sender as RadioButton;

            // IsChecked is bool?, and negating null gives null, which the == true test below
            // treats as an unselect.
            var isChecked = !rb.IsChecked;

            rb.IsChecked = isChecked;

            // Each radio button's Tag carries the MCondition it stands for, and eCommand tells
            // SelectionChanged listeners whether to add or remove it.
            MCondition condition = rb.Tag as MCondition;

            if (isChecked == true)
            {
                condition.eCommand = CommandEnum.Select;

                OnSelectionChanged(new GenericRoutedEventArgs<MCondition>(condition, SelectionChangedEvent));

                ChangeStyle(true);
            }
            else
            {
                condition.eCommand = CommandEnum.Unselect;

                OnSelectionChanged(new GenericRoutedEventArgs<MCondition>(condition, SelectionChangedEvent));

                // After an unselect, the default look returns only when no radio button in the
                // list is still checked.
                var radioButtons = itemsControl.GetChildObjects<RadioButton>();

                if (radioButtons != null)
                {
                    bool hasChecked = false;

                    foreach (var i in radioButtons)
                    {
                        if (i.IsChecked == true)
                        {
                            hasChecked = true;
                            break;
                        }
                    }

                    if (!hasChecked)
                    {
                        ChangeStyle(hasChecked);
                    }
                }
            }

            // The popup closes after every click, whether it selected or unselected.
            PART_Popup.IsOpen = false;
        }

        private void ChangeStyle(bool hasChecked)
        {
            isChecked = hasChecked;

            if (hasChecked)
            {
                CheckedStyle();
            }
            else
            {
                DefaultStyle();
            }
        }

        private void ChangeMouseOverStyle(bool isOver)
        {
            // Hover previews the checked look only on an unchecked button, and leaving restores
            // the default look; a checked button keeps its look either way.
            if (!isChecked & isOver)
            {
                CheckedStyle();
            }
            else
            {
                if (!isChecked)
                {
                    DefaultStyle();
                }
            }
        }

        private void DefaultStyle()
        {
            // New brushes are built on every call.
            border.Background = new SolidColorBrush(Colors.Transparent);
            border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4B4E52"));

            txtName.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#BEC7D1"));
        }

        private void CheckedStyle()
        {
            border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#E9E9E9"));
            border.BorderBrush = new SolidColorBrush(Colors.Transparent);

            txtName.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#181B1E"));
        }
    }
}
