/*
 * Extends MQuote with a name-to-value store. Values are added through TrySetMember and read
 * through TryGetMember or the string indexer, alongside a change percentage computed from the
 * snapshot.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace LANBENOR.Model.ComponetModel
{
    /// <summary>
    /// 带动态列的行情：选股结果的因子/字段值按列名存放（显示值放在列名下，排序值放在"列名_Sort"下），
    /// 界面按索引器 [列名] 取值
    /// </summary>
    public class MDynamicQuote : MQuote
    {
        private readonly Dictionary<string, object> _members = new Dictionary<string, object>();

        /// <summary>
        /// 选股因子列的字段属性（列名 → 属性）
        /// </summary>
        public Dictionary<string, object> FactorFieldAttrs { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// 策略字段列的字段属性（列名 → 属性），同一结果的所有行共用
        /// </summary>
        public Dictionary<string, object> FieldAttrs { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// 涨跌幅（%）数值，用于排序和取前几名
        /// </summary>
        public float ChangePct_Sort
        {
            get
            {
                var q = Snapshot;
                // A zero previous close or zero current price returns 0 instead of dividing by
                // zero or giving -100; for example, fClose 10 and fNow 11 give (11 - 10) / 10 *
                // 100 = 10.
                if (q == null || q.fClose == 0 || q.fNow == 0) return 0f;
                return (q.fNow - q.fClose) / q.fClose * 100f;
            }
        }

        public object this[string name]
        {
            get
            {
                object value;
                // A null or unknown name returns null instead of throwing.
                return name != null && _members.TryGetValue(name, out value) ? value : null;
            }
        }

        public bool TrySetMember(SetMemberBinder binder, object value)
        {
            _members[binder.Name] = value;
            // Raising "Item[]" makes WPF bindings on the indexer refresh; it fires on every set,
            // even when the value is unchanged.
            OnPropertyChanged("Item[]");
            return true;
        }

        public bool TryGetMember(GetMemberBinder binder, out object result)
        {
            return _members.TryGetValue(binder.Name, out result);
        }
    }
}
