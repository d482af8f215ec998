/*
 * Carries a security code, a news type number and a dictionary from string keys to NewsDesc
 * values, and serializes them under tags 0, 1 and 2. ReadFrom reads the same tags in the same
 * order, and Display prints all three by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  消息对象Id列表请求
    /// </summary>
    public sealed class UpInfoIdList : ProtocolStruct
    {
        /// <summary>
        ///  证券代码
        /// </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary>
        ///  消息类型
        /// </summary>
        private int _eNewsType = 0;
        /// <summary>
        /// NewsDesc信息
        /// </summary>
        private Dictionary<string, NewsDesc> _mNewsDesc = null;

        public UpInfoIdList()
        {
        }

        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }
        /// <summary>
        /// eNewsType is a plain int; the class does not limit it to any set of values.
        /// </summary>
        public int eNewsType
        {
            get
            {
                return _eNewsType;
            }
            set
            {
                _eNewsType = value;
            }
        }
        /// <summary>
        /// Starts as null and nothing here creates it, so readers get null until a setter or
        /// ReadFrom assigns a dictionary.
        /// </summary>
        public Dictionary<string, NewsDesc> mNewsDesc
        {
            get
            {
                return _mNewsDesc;
            }
            set
            {
                _mNewsDesc = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(eNewsType, 1);
            // The whole dictionary goes out as one value under tag 2.
            _os.Write(mNewsDesc, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the current value, the matching tag and false, and its result
            // replaces the property.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            eNewsType = _is.Read(eNewsType, 1, false);
            mNewsDesc = _is.Read(mNewsDesc, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(eNewsType, "eNewsType");
            _ds.Display(mNewsDesc, "mNewsDesc");
        }
    }
}
