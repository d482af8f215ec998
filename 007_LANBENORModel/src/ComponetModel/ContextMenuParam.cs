/*
 * Describes one context menu entry: its text, shortcut text, click handler, separator flag,
 * enabled flag, an arbitrary tag and its child entries. Because Items holds more ContextMenuParam
 * objects, entries nest into a tree.
 */
namespace LANBENOR.Model.ComponetModel
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public class ContextMenuParam
    {
        private string _menuName;
        private string _inputGestureText;
        private RoutedEventHandler _action;
        private bool _splitLine;
        private bool _isEnabled;
        private List<ContextMenuParam> _items;
        private object _tag;

        /// <summary>
        /// Sets defaults so that a new entry is enabled, has no separator line, and has an empty,
        /// non-null Items list that callers can add to straight away.
        /// </summary>
        public ContextMenuParam()
        {
            this.SplitLine = false;
            this.IsEnabled = true;
            this.Items = new List<ContextMenuParam>();
        }

        public string MenuName
        {
            get => 
                this._menuName;
            set => 
                this._menuName = value;
        }

        public string InputGestureText
        {
            get => 
                this._inputGestureText;
            set => 
                this._inputGestureText = value;
        }

        /// <summary>
        /// A WPF RoutedEventHandler, left null when no action is assigned.
        /// </summary>
        public RoutedEventHandler Action
        {
            get => 
                this._action;
            set => 
                this._action = value;
        }

        public bool SplitLine
        {
            get => 
                this._splitLine;
            set => 
                this._splitLine = value;
        }

        public bool IsEnabled
        {
            get => 
                this._isEnabled;
            set => 
                this._isEnabled = value;
        }

        /// <summary>
        /// The setter accepts null, which would replace the empty list the constructor created.
        /// </summary>
        public List<ContextMenuParam> Items
        {
            get => 
                this._items;
            set => 
                this._items = value;
        }

        public object Tag
        {
            get => 
                this._tag;
            set => 
                this._tag = value;
        }
    }
}
