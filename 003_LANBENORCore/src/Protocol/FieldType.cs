/*
 * Byte tag constants that name the value kinds of the protocol encoding: zero, false and true,
 * numbers, strings, bytes, list, set, map, nested message and its stop marker, plus FT_UNCHECK.
 */
namespace LANBENOR.Core.Protocol 
{
    /// <summary>
    /// 字段类型
    /// </summary>
    public class FieldType
    {
        public const byte FT_ZERO = 0;
        public const byte FT_FALSE = 1;
        public const byte FT_TRUE = 2;
        public const byte FT_INT = 3;
        public const byte FT_FLOAT = 4;
        public const byte FT_DOUBLE = 5;
        public const byte FT_STRING = 6;
        public const byte FT_BYTES = 7;
        public const byte FT_LIST = 8;
        public const byte FT_SET = 9;
        public const byte FT_MAP = 10;
        public const byte FT_MESSAGE = 11;
        public const byte FT_MESSAGE_STOP = 12;
        /// <summary>
        /// FT_UNCHECK stands apart at 31, while the other tags run consecutively from 0 to 12.
        /// </summary>
        public const byte FT_UNCHECK = 31;
    }
}
