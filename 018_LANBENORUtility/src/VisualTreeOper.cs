/*
 * Searches WPF element trees by type and optional name, either upward from an element or
 * depth-first through its visual or logical descendants. All searches share Match: an empty name
 * accepts any element, and a non-empty name accepts only a FrameworkElement with an equal Name.
 * Visual searches find nothing below an element whose visual children have not been created yet.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 可视树/逻辑树查找：按类型（和可选的名称）找父元素、子元素
    /// </summary>
    public static class VisualTreeOper
    {
        private static bool Match(DependencyObject obj, string name)
        {
            // An element that is not a FrameworkElement never matches a non-empty name.
            return string.IsNullOrEmpty(name) || (obj as FrameworkElement)?.Name == name;
        }

        /// <summary>
        /// 向上找第一个类型为 T（名称为 name，空则不限）的父元素，含自身
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject obj, string name = null) where T : DependencyObject
        {
            while (obj != null)
            {
                if (obj is T t && Match(obj, name))
                    return t;
                // VisualTreeHelper.GetParent only accepts visuals, so other nodes, such as text
                // content elements, step up through their logical parent instead.
                obj = (obj is Visual || obj is System.Windows.Media.Media3D.Visual3D)
                    ? VisualTreeHelper.GetParent(obj)
                    : LogicalTreeHelper.GetParent(obj);
            }
            return null;
        }

        /// <summary>
        /// 所有类型为 T（名称为 name，空则不限）的可视子孙
        /// </summary>
        public static List<T> GetChildObjects<T>(this DependencyObject obj, string name = null) where T : DependencyObject
        {
            var list = new List<T>();
            if (obj == null) return list;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child is T t && Match(child, name))
                    list.Add(t);
                // The search continues into matched children, so nested matches are all returned
                // with each parent before its descendants; for a Border inside a Border, both come
                // back.
                list.AddRange(GetChildObjects<T>(child, name));
            }
            return list;
        }

        /// <summary>
        /// 第一个类型为 T（名称为 name，空则不限）的可视子孙
        /// </summary>
        public static T FindFirstVisualChild<T>(this DependencyObject obj, string name = null) where T : DependencyObject
        {
            if (obj == null) return null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child is T t && Match(child, name))
                    return t;
                // Descends into a child before trying the next sibling, so a match deep under the
                // first child wins over a direct match in the second.
                var found = FindFirstVisualChild<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// 第一个类型为 T 的可视子孙
        /// </summary>
        public static T GetVisualChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            return FindFirstVisualChild<T>(parent);
        }

        /// <summary>
        /// 所有类型为 T 的逻辑子孙
        /// </summary>
        public static List<T> GetLogicChildObjects<T>(DependencyObject obj) where T : DependencyObject
        {
            var list = new List<T>();
            if (obj == null) return list;
            foreach (var child in LogicalTreeHelper.GetChildren(obj))
            {
                // LogicalTreeHelper.GetChildren can yield plain objects such as strings, which are
                // skipped; this search has no name filter.
                if (child is DependencyObject d)
                {
                    if (d is T t)
                        list.Add(t);
                    list.AddRange(GetLogicChildObjects<T>(d));
                }
            }
            return list;
        }
    }
}
