/*
 * Models one node of a tree for data binding. Each property setter stores the value and raises a
 * change notification through ViewModelBase, and every node owns a list of child nodes of the same
 * type.
 */
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class MTreeNodeModel : ViewModelBase, ITreeNode
    {
        public MTreeNodeModel()
        {
            // Starts with an empty list so children can be added at once. Adding to it raises no
            // notification; only replacing the whole list does.
            Children = new List<MTreeNodeModel>();
        }

        private string _display;
        public string Display
        {
            get { return _display; }
            set { _display = value; OnPropertyChanged(() => Display); }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged(() => Name); }
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged(() => Value); }
        }

        private bool? _isAdd;
        public bool? IsAdd
        {
            get { return _isAdd; }
            set { _isAdd = value; OnPropertyChanged(() => IsAdd); }
        }

        private List<MTreeNodeModel> _children;
        public List<MTreeNodeModel> Children
        {
            get { return _children; }
            set { _children = value; OnPropertyChanged(() => Children); }
        }

    }
}
