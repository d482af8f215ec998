/*
 * Maps a saved stock-selection strategy to a row of the TSelectionStockStrategyNew table. It also
 * derives from ViewModelBase, so it can be bound directly. Name, Describe, Condition, CreateTime,
 * UpdateTime and Remark raise a change notification when set, while ID and TypeID do not.
 * CreateTimeDisplay and IsExample are computed from other properties and are marked IsIgnore, so
 * they are not stored.
 */
using LANBENOR.Utility;
using SqlSugar;
using System;
using System.Linq.Expressions;

namespace LANBENOR.Model
{
    /// <summary>
    /// 选股策略
    /// </summary>
    [SugarTable("TSelectionStockStrategyNew")]
    public class TSelectionStockStrategy : ViewModelBase
    {
        /// <summary>
        /// Identity key: it is 0 on a new object until the database assigns it.
        /// </summary>
        private int _id;
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true, IsNullable = false)]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Plain setter with no notification. IsExample is derived from this value.
        /// </summary>
        private int _typeId;
        /// <summary>
        /// 类型
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int TypeID
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        private string _name ;
        /// <summary>
        /// 名称
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                // The lambda form names the property in the notification, so a rename stays in
                // step with it.
                OnPropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Describe, Condition and Remark start as empty strings to match their non-nullable
        /// columns. Name has no initializer and is null until set.
        /// </summary>
        private string _describe=string.Empty;
        /// <summary>
        /// 描述
        /// </summary>
        [SugarColumn(Length = 256, IsNullable = false)]
        public string Describe
        {
            get { return _describe; }
            set
            {
                _describe = value;
                OnPropertyChanged(() => Describe);
            }
        }

        /// <summary>
        /// The strategy is stored as JSON text, with the column length set to 4096.
        /// </summary>
        private string _condition=string.Empty;
        /// <summary>
        /// 执行的策略Json
        /// </summary>
        [SugarColumn(Length = 4096, IsNullable = false)]
        public string Condition
        {
            get { return _condition; }
            set
            {
                _condition = value;
                OnPropertyChanged(() => Condition);
            }
        }

        private DateTime _time;
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public DateTime CreateTime
        {
            get { return _time; }
            set { _time = value;
                // This setter names the property with a string literal. Unlike the lambda form,
                // the literal must be changed by hand if CreateTime is renamed.
                OnPropertyChanged("CreateTime");
            }
        }

        private DateTime _dtTime;
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = true)]
        public DateTime UpdateTime
        {
            get { return _dtTime; }
            set
            {
                _dtTime = value;
                OnPropertyChanged(() => UpdateTime);
            }
        }

        private string _remark=string.Empty;
        /// <summary>
        /// 备注属性
        /// </summary>
        [SugarColumn(Length = 256, IsNullable = false)]
        public string Remark
        {
            get { return _remark; }
            set
            {
                _remark = value;
                OnPropertyChanged(() => Remark);
            }
        }

        /// <summary>
        /// 表示创建时间显示的字符串
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string CreateTimeDisplay
        {
            // Computed on every read and never stored. It depends only on CreateTime.
            get
            {
                // Prefixes a creation-time label to the time, written as a four-digit year, then
                // two-digit month, day, hour on a 24-hour clock, minutes and seconds.
                return "创建时间："+CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 是否是示例条件选股
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool IsExample => TypeID == (int)EDefaultStock.ExampleCondition;
    }
}
