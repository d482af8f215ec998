/*
 * Item for a drop-down control that holds a display string, a list display string, an int value
 * and a custom flag. Through INotifyPropertyChanged it tells bound listeners when the display
 * string changes.
 */
using System.ComponentModel;

namespace LANBENOR.Model
{
    /// <summary>
    /// 下拉控件Item数据类
    /// </summary>
    public class ItemModel : INotifyPropertyChanged
    {
        private string disPlayValue;

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisPlayValue
        {
            get { return disPlayValue; }
            // Only this setter raises PropertyChanged. Changes to ItemDisPlayValue, Value or
            // IsCustomer are not announced, so a binding to those properties does not refresh on
            // its own.
            set 
            { 
                disPlayValue = value;
                RaisePropertyChanged("DisPlayValue");
            }
        }

        private string itemDisPlayValue = string.Empty;
        /// <summary>
        /// 列表显示的名称
        /// </summary>
        public string ItemDisPlayValue
        {
            get { return itemDisPlayValue; }
            set { itemDisPlayValue = value; }
        }

        private int value;

        /// <summary>
        /// 值
        /// </summary>
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        private bool isCustomer;

        /// <summary>
        /// 是否是自定义
        /// </summary>
        public bool IsCustomer
        {
            get { return isCustomer; }
            set { isCustomer = value; }
        }

        public override string ToString()
        {
            // Returns the int value as text, not either display string. For example, Value 3 gives
            // "3".
            return this.Value.ToString();
        }

        #region INotifyPropertyChanged成员

        /// <summary>
        /// 属性变化
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 触发属性改变的消息
        /// </summary>
        /// <param name="info"></param>
        private void RaisePropertyChanged(string info)
        {
            // The handler is copied to a local before the null check. A subscriber that leaves
            // between the check and the call therefore cannot make the call hit null.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;

            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
