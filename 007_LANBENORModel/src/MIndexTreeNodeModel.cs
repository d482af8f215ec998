using System.Collections.ObjectModel;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// One node of the indicator tree (formula editor, keyboard lookup): a group, or a leaf carrying its indicator.
    /// </summary>
    public class MIndexTreeNodeModel : ViewModelBase, ITreeNode
    {
        public MIndexTreeNodeModel()
        {
            Children = new ObservableCollection<MIndexTreeNodeModel>();
        }

        public MIndexTreeNodeModel(string display, string value) : this()
        {
            Display = display;
            Value = value;
        }

        private string _display;
        public string Display
        {
            get { return _display; }
            set { _display = value; OnPropertyChanged(() => Display); }
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged(() => Value); }
        }

        public MIndexTreeNodeType NodeType { get; set; }

        public bool IsTopNode { get; set; }

        public IndicatorType IndicatorType { get; set; }

        /// <summary>
        /// The indicator of a leaf node; null on a group node.
        /// </summary>
        public BaseIndexInfo BaseIndexInfo { get; set; }

        /// <summary>
        /// Name of the leaf's indicator; null on a group node.
        /// </summary>
        public string IndexName => BaseIndexInfo?.IndexName;

        private ObservableCollection<MIndexTreeNodeModel> _children;
        public ObservableCollection<MIndexTreeNodeModel> Children
        {
            get { return _children; }
            set { _children = value; OnPropertyChanged(() => Children); }
        }
    }
}
