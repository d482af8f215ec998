/*
 * Identifies one stored object by its bucket name and object name. Both strings are exchanged
 * under tags 0 and 1 and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OssKey : ProtocolStruct
    {
        
        //存储桶
        private string _sBucketName = string.Empty;

        //文件名(key)
        private string _sObjName = string.Empty;

        /// <summary>
        /// Both names start as string.Empty, so a default key names no bucket and no object.
        /// </summary>
        public OssKey() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        public string sBucketName
        {
            get { return _sBucketName; }
            set { _sBucketName = value; }
        } 

        /// <summary>
        /// OssData and OssUrl each embed an OssKey at tag 0 and carry it through their own WriteTo
        /// and ReadFrom.
        /// </summary>
        public string sObjName
        {
            get { return _sObjName; }
            set { _sObjName = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The bucket name is tag 0 and the object name is tag 1; ReadFrom must read them under
            // the same numbers.
            _os.Write(_sBucketName, 0);
            _os.Write(_sObjName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sBucketName = _is.Read(_sBucketName, 0, false);
            _sObjName = _is.Read(_sObjName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_sBucketName, "sBucketName");
            _disp.Display(_sObjName, "sObjName");
        }

        #endregion
    };
}
