/*
 * Base for view models that raises PropertyChanged by name, by a property expression, or through
 * Set, which assigns and notifies only when the value differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 视图模型基类：属性变更通知
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性已变更
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 通知属性已变更，属性由表达式 () => Prop 指定
        /// </summary>
        public virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // The body must be a member access: () => Name gives "Name", () => a.B gives "B", and
            // a method-call body throws an InvalidCastException.
            OnPropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }

        /// <summary>
        /// 赋值；值有变化时通知并返回 true
        /// </summary>
        public bool Set<T>(string propertyName, ref T field, T newValue)
        {
            // Uses the type's default equality, so assigning 5 over 5, or an equal string, returns
            // false and raises nothing.
            if (EqualityComparer<T>.Default.Equals(field, newValue))
            {
                return false;
            }
            field = newValue;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
