/*
 * View-model node for a tree of strategy folders and files; it raises change notifications for
 * bound views and decides where a node may be moved. FileType 0 marks a top-level folder
 * (IsTopNode) and FileType 1 a file. ParentId and Level place a node in the tree, while Children
 * holds its nested nodes. CanMove checks a proposed target and DragDrop applies a move by
 * rewriting ParentId, and in one case Level. Neither edits any Children collection, so callers
 * must move the node between collections themselves.
 */
using LANBENOR.Utility;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace LANBENOR.QuantCore
{
    public class StrategyTreeNodeModel : ViewModelBase, IDragDrop
    {
        /// <summary>
        /// Leaves Children null and CanDrop true from its initializer, unlike the other
        /// constructors, so Children must be assigned before adding to it.
        /// </summary>
        public StrategyTreeNodeModel()
        {

        }

        /// <summary>
        /// Top-level node: no parent, level 0, not droppable and a new Guid id; FileType keeps its
        /// default of 0, so IsTopNode is true.
        /// </summary>
        public StrategyTreeNodeModel(string name, int fileType = 0)
        {
            this.Name = name;
            this.CanDrop = false;
            this.Id = Guid.NewGuid().ToString();
            this.ParentId = string.Empty;
            this.Level = 0;
            this.State = 1;
            this.children = new ObservableCollection<StrategyTreeNodeModel>();
        }

        /// <summary>
        /// Child node: droppable and with the given fileType stored, which is 1 unless told
        /// otherwise, so by default it is a file under parentId.
        /// </summary>
        public StrategyTreeNodeModel(string name, string parentId, int level, int fileType = 1)
        {
            this.Name = name;
            this.CanDrop = true;
            this.Id = Guid.NewGuid().ToString();
            this.ParentId = parentId;
            this.Level = level;
            this.State = 1;
            this.FileType = fileType;
            this.children = new ObservableCollection<StrategyTreeNodeModel>();
        }


        private ObservableCollection<StrategyTreeNodeModel> children;
        /// <summary>
        /// 子节点
        /// </summary>
        public ObservableCollection<StrategyTreeNodeModel> Children
        {
            get { return this.children; }
            // A change is raised only when the whole collection is replaced; item changes come
            // from ObservableCollection itself.
            set
            {
                this.children = value;
                this.OnPropertyChanged("Children");
            }
        }

        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                this.OnPropertyChanged(() => this.Name);
            }
        }

        private bool canDrop = true;
        /// <summary>
        /// 是否可拖拽
        /// </summary>
        public bool CanDrop
        {
            get { return this.canDrop; }
            set
            {
                this.canDrop = value;
                OnPropertyChanged("CanDrop");
            }
        }

        private string id;
        /// <summary>
        /// Id
        /// </summary>
        public string Id
        {
            get { return this.id; }
            // Id raises no change notification, unlike most properties here, so a bound view does
            // not see a later assignment.
            set { this.id = value; }
        }

        private string parentId;
        /// <summary>
        /// 父Id
        /// </summary>
        public string ParentId
        {
            get { return parentId; }
            set
            {
                this.parentId = value;
                OnPropertyChanged("ParentId");
            }
        }

        private int fileType;
        /// <summary>
        /// 文件类型
        /// </summary>
        public int FileType
        {
            get { return this.fileType; }
            set
            {
                this.fileType = value;
                this.OnPropertyChanged(() => this.FileType);
            }
        }

        private int level;
        /// <summary>
        /// 节点层级
        /// </summary>
        public int Level
        {
            get { return this.level; }
            set
            {
                this.level = value;
                this.OnPropertyChanged(() => this.Level);
            }
        }

        private int state;
        /// <summary>
        /// 展开状态
        /// </summary>
        public int State
        {
            get { return this.state; }
            set
            {
                this.state = value;
                this.OnPropertyChanged(() => this.State);
            }
        }

        private int count;
        /// <summary>
        /// 子节点数
        /// </summary>
        public int Count
        {
            get { return this.count; }
            set
            {
                this.count = value;
                this.OnPropertyChanged(() => this.Count);
            }
        }

        private string filePath;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            get { return this.filePath; }
            // Like Id, FilePath raises no change notification.
            set { this.filePath = value; }
        }

        /// <summary>
        /// 是否顶级节点
        /// </summary>
        public bool IsTopNode
        {
            get
            {
                // Depends on FileType alone, so any node with FileType 0 counts as top-level
                // whatever its Level or ParentId.
                if (FileType == 0)
                {
                    return true;
                }
                else
                    return false;

            }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get { return this._isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged(() => this.IsSelected);
            }
        }

        private bool _isExpanded;

        /// <summary>
        /// 是否是展开状态
        /// </summary>
        public bool IsExpanded
        {
            get { return this._isExpanded; }
            set
            {
                _isExpanded = value;
                this.OnPropertyChanged(() => this.IsExpanded);
            }
        }

        ////////////////////拖拽相关属性begin////////////////////
        private bool canMoveTo;
        /// <summary>
        /// 能否移动到
        /// </summary>
        public bool CanMoveTo
        {
            // A plain flag with no notification; nothing in this class reads it.
            get { return this.canMoveTo; }
            set { this.canMoveTo = value; }
        }
        ////////////////////拖拽相关属性end////////////////////

        private int realDel;
        /// <summary>
        /// 这是删除状态,是真正删除了,还是重命名
        /// </summary>
        public int RealDel
        {
            get { return this.realDel; }
            set { this.realDel = value; }
        }

        private int defaultPolicyId;
        /// <summary>
        /// 策略方案是否为默认, 0 非默认, 1 默认
        /// </summary>
        public int DefaultPolicyId
        {
            get { return this.defaultPolicyId; }
            set { this.defaultPolicyId = value; }
        }

        /// <summary>
        /// 移动操作
        /// </summary>
        /// <param name="node">要移动到的节点</param>
        /// <returns></returns>
        public bool CanMove(StrategyTreeNodeModel node)
        {
            //不能移动到自身
            if (this.Id == node.Id)
            {
                // node is read immediately, so a null target throws. Ids are compared, not
                // references, so another object with the same Id also counts as self.
                return false;
            }

            //不能移动到文件上
            if (node.FileType == 1)
            {
                return false;
            }

            //不能移动到同级节点
            if (this.Level == node.Level && this.FileType != 1)
            {
                // The rule skips files, so a file may move onto a folder on its own level, while a
                // folder may not.
                return false;
            }

            //不能移动到父级节点
            if (this.ParentId == node.Id)
            {
                return false;
            }

            // Example: a file at level 1 under folder A, with target folder B at level 0. The ids
            // differ, B is not a file, the levels differ and the parent is not B, so the result is
            // true; with target A it fails the parent check.
            return true;
        }

        /// <summary>
        /// 拖拽操作
        /// </summary>
        /// <param name="currentParent">当前父节点</param>
        /// <param name="target">要拖拽到的节点</param>
        /// <returns></returns>
        public bool DragDrop(StrategyTreeNodeModel currentParent, StrategyTreeNodeModel target)
        {
            // A file with no parent and no current parent given is put directly under a top-level
            // folder, so its Level is forced to 1.
            if (currentParent == null && string.IsNullOrEmpty(this.ParentId) && this.FileType == 1 && target != null && target.FileType == 0)
            {
                this.ParentId = target.Id;
                this.Level = 1;
                return true;
            }
            //不能拖拽到同级节点
            if (currentParent != null && target != null && currentParent.Id != target.Id && this.Level != target.Level && this.ParentId != target.ParentId)
            {
                // Only ParentId changes, so Level keeps its old value. Example: a file under A
                // dragged onto top-level folder B: A.Id differs from B.Id, level 1 differs from 0,
                // and A.Id differs from B's empty parent, so ParentId becomes B.Id.
                this.ParentId = target.Id;
                return true;
            }
            // Any other case, including a null target, leaves the node unchanged.
            return false;
        }
    }
}
