/*
 * Holds shared string constants: a date-time format pattern and two name prefixes.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{    
    public sealed class ConstStrings
    {
        public const string DateTimeFormat = "yyyy/MM/dd HH:mm:ss";
        public const string SignalHead = "Signal_";
        public const string IndexHead = "Index_";
    }
}
