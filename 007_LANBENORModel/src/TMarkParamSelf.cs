/*
 * Maps a mark setting to its own table, TMarkParamSelf. The columns are the same as TMarkParam's,
 * but the rows are stored apart from that table. GetValueOrDefault in TMarkParamExtension covers
 * this type too, returning 0 for a null instance.
 */
using SqlSugar;

namespace LANBENOR.Model
{
    [SugarTable("TMarkParamSelf")]
    public class TMarkParamSelf
    {
        /// <summary>
        /// The string key is supplied by the caller. Nothing in the class generates it.
        /// </summary>
        private string _guid;
        /// <summary>
        /// 自定义GUID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsNullable = true)]
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private string _name;
        [SugarColumn(IsNullable = true)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// IsChecked and Value are the current setting, while DefaultCheck and DefaultValue below
        /// hold the fallback pair in the same row.
        /// </summary>
        private bool _isChecked;
        /// <summary>
        /// 是否选中
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }

        private int _value;
        /// <summary>
        /// 标记值
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private E_Mark_Group _group;
        /// <summary>
        /// 标记分组
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public E_Mark_Group Group
        {
            get { return _group; }
            set { _group = value; }
        }

        private bool _defaultCheck;
        /// <summary>
        /// 默认是否选中
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public bool DefaultCheck
        {
            get { return _defaultCheck; }
            set { _defaultCheck = value; }
        }

        private int _defaultValue;
        /// <summary>
        /// 默认值
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public int DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
    }
}
