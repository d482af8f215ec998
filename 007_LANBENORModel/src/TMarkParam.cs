/*
 * Maps a shared crosshair mark setting to a row of the TMarkParam table. Each row holds a name, a
 * checked flag, an integer value and a group, next to the default checked flag and default value.
 * Nothing in this file copies the defaults into the current settings. The static extension class
 * gives null-tolerant reads of Value for both TMarkParam and TMarkParamSelf.
 */
using LANBENOR.Utility;
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// 右键十字线标记-公用的
    /// </summary>
    [SugarTable("TMarkParam")]
    public class TMarkParam
    {
        /// <summary>
        /// The key is a caller-chosen string and is not generated here. Neither a constructor nor
        /// an initializer sets it.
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

        /// <summary>
        /// The group is stored through the E_Mark_Group enum, and left unset it holds that enum's
        /// zero value.
        /// </summary>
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

        /// <summary>
        /// DefaultCheck and DefaultValue sit beside IsChecked and Value in the same row. A reset
        /// has to read them, because nothing here links the two pairs.
        /// </summary>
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

    /// <summary>
    /// 标记
    /// </summary>
    public static class TMarkParamExtension
    {
        /// <summary>
        /// 得到TMarkParam的Value的值
        /// </summary>
        /// <param name="source">来源</param>
        /// <returns>返回值</returns>
        public static int GetValueOrDefault(this TMarkParam source)
        {
            // A missing mark yields 0 instead of a NullReferenceException. The caller cannot tell
            // a null mark from a mark whose Value is 0.
            if (source == null)
            {
                return 0;
            }

            return source.Value;
        }

        /// <summary>
        ///  得到TMarkParamSelf的Value的值
        /// </summary>
        /// <param name="source">来源</param>
        /// <returns>返回值</returns>
        public static int GetValueOrDefault(this TMarkParamSelf source)
        {
            // Same rule for the TMarkParamSelf overload: null gives 0, otherwise it returns the
            // stored Value unchanged.
            if (source == null)
            {
                return 0;
            }

            return source.Value;
        }
    }
}
