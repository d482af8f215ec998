/*
 * Writes protocol structs as tab-indented text into one shared StringBuilder. A nested struct,
 * list or map is written by a deeper call, either the struct's own Display or a new displayer one
 * or two levels down, and that call appends to the same builder, so the whole tree ends up in one
 * string. Every overload returns this, so field lines can be chained.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// Prints a struct for logs, one "name: value" line per field, indented one tab per level;
    /// nested structs, lists and maps open a block one level deeper.
    /// </summary>
    public class ProtocolDisplayer
    {
        /// <summary>
        /// Shared with the struct's Display and with every nested displayer, which all append in
        /// call order.
        /// </summary>
        private readonly StringBuilder _sb;
        /// <summary>
        /// Number of tabs written before each line this displayer starts.
        /// </summary>
        private readonly int _level;

        public ProtocolDisplayer(StringBuilder sb, int level)
        {
            _sb = sb;
            _level = level;
        }

        private void Prefix(string name)
        {
            _sb.Append('\t', _level);
            if (name != null)
            {
                _sb.Append(name).Append(": ");
            }
        }

        private ProtocolDisplayer Line(string name, object value)
        {
            Prefix(name);
            // Append(object) writes value.ToString(), so numbers and enums appear as their
            // ToString text.
            _sb.Append(value).Append('\n');
            return this;
        }

        public ProtocolDisplayer Display(bool b, string name) { return Line(name, b ? 'T' : 'F'); }
        public ProtocolDisplayer Display(byte n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(sbyte n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(short n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(ushort n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(int n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(uint n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(long n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(float n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(double n, string name) { return Line(name, n); }
        public ProtocolDisplayer Display(string s, string name) { return Line(name, s ?? "null"); }

        public ProtocolDisplayer Display(byte[] bytes, string name)
        {
            // Length, then the hex dump: bytes 2A 10 named data at level 0 give "data: 2, 2A 10".
            return Line(name, bytes == null ? "null" : bytes.Length + ", " + TarsUtil.getTarsString(bytes));
        }

        public ProtocolDisplayer Display(ProtocolStruct o, string name)
        {
            Prefix(name);
            if (o == null)
            {
                _sb.Append("null\n");
                return this;
            }
            _sb.Append("{\n");
            o.Display(_sb, _level + 1);
            // The closing brace goes at this level, one tab less than the struct's fields.
            Prefix(null);
            _sb.Append("}\n");
            return this;
        }

        public ProtocolDisplayer Display<T>(List<T> list, string name) { return DisplayObject(list, name); }
        public ProtocolDisplayer Display<T>(ICollection<T> list, string name) { return DisplayObject(list, name); }
        public ProtocolDisplayer Display<K, V>(Dictionary<K, V> map, string name) { return DisplayObject(map, name); }
        public ProtocolDisplayer Display<K, V>(IDictionary<K, V> map, string name) { return DisplayObject(map, name); }
        /// <summary>
        /// Picked when no more specific overload fits, such as enums or values typed as object;
        /// DisplayObject then chooses by run-time type.
        /// </summary>
        public ProtocolDisplayer Display<T>(T value, string name) { return DisplayObject(value, name); }

        private ProtocolDisplayer DisplayObject(object o, string name)
        {
            // Case order matters: string and byte[] are enumerable and would otherwise be listed
            // item by item, and dictionaries must be caught before the general enumerable case.
            switch (o)
            {
                case null: return Line(name, "null");
                case string s: return Display(s, name);
                case byte[] bytes: return Display(bytes, name);
                case bool b: return Display(b, name);
                case ProtocolStruct st: return Display(st, name);
                case IDictionary map:
                    {
                        Prefix(name);
                        // A one-entry map at level 0 prints its count line, then "(" at one tab,
                        // the key and value unnamed at two tabs, ")" at one tab and "}" at none.
                        _sb.Append(map.Count).Append(", {\n");
                        ProtocolDisplayer entry = new ProtocolDisplayer(_sb, _level + 1);
                        ProtocolDisplayer inner = new ProtocolDisplayer(_sb, _level + 2);
                        foreach (DictionaryEntry e in map)
                        {
                            entry.Prefix(null);
                            _sb.Append("(\n");
                            inner.DisplayObject(e.Key, null);
                            inner.DisplayObject(e.Value, null);
                            entry.Prefix(null);
                            _sb.Append(")\n");
                        }
                        Prefix(null);
                        _sb.Append("}\n");
                        return this;
                    }
                // A generic dictionary that lacks the non-generic IDictionary lands here and
                // prints one line per pair.
                case IEnumerable list:
                    {
                        // Copied out first because IEnumerable has no count, and the count comes
                        // before the elements.
                        List<object> items = new List<object>();
                        foreach (object item in list)
                        {
                            items.Add(item);
                        }
                        Prefix(name);
                        _sb.Append(items.Count).Append(", [\n");
                        ProtocolDisplayer inner = new ProtocolDisplayer(_sb, _level + 1);
                        foreach (object item in items)
                        {
                            inner.DisplayObject(item, null);
                        }
                        Prefix(null);
                        _sb.Append("]\n");
                        return this;
                    }
            }
            return Line(name, o);
        }
    }
}
