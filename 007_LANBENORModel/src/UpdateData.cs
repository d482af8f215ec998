/*
 * Describes one data update as an area number, a point number within that area and a list of
 * string values, serialized under tags 0, 1 and 2. ReadFrom reads the same tags in the same order,
 * and Display prints the three by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  数据更新对象
    /// </summary>
    public sealed class UpdateData : ProtocolStruct
    {
        /// <summary>
        /// 数据更新区域
        /// </summary>
        private int _eField = 0;
        /// <summary>
        /// 数据更新区域内的更新点
        /// </summary>
        private int _eVar = 0;
        /// <summary>
        /// 更新数据
        /// </summary>
        private List<string> _vtUpdate = null;
        ///<summary>
        ///数据更新区域
        ///</summary>
        public int eField
        {
            // eField and eVar are plain ints; the class does not check them against any set of
            // values.
            get
            {
                return _eField;
            }
            set
            {
                this._eField = value;
            }
        }

        ///<summary>
        ///数据更新区域内的更新点
        ///</summary>
        public int eVar
        {
            get
            {
                return _eVar;
            }
            set
            {
                this._eVar = value;
            }
        }

        ///<summary>
        ///更新数据
        ///</summary>
        public List<string> vtUpdate
        {
            // Starts as null; nothing here creates the list, so it is null until a setter or
            // ReadFrom assigns one.
            get
            {
                return _vtUpdate;
            }
            set
            {
                this._vtUpdate = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(eField, 0);
            _os.Write(eVar, 1);
            _os.Write(vtUpdate, 2);
        }
        ///<summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the current value, the tag WriteTo used and false, and its result
            // replaces the property.
            eField = _is.Read(eField, 0, false);
            eVar = _is.Read(eVar, 1, false);
            vtUpdate = _is.Read(vtUpdate, 2, false);
        }

        /// <summary>
        /// Labels are literal strings, so they do not follow a property rename.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eField, "eField");
            _ds.Display(eVar, "eVar");
            _ds.Display(vtUpdate, "vtUpdate");
        }
    }
}
