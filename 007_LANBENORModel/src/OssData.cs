/*
 * Pairs an OssKey, which names a bucket and an object, with that object's raw bytes. Both are
 * moved through the tagged protocol stream under tags 0 and 1.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OssData : ProtocolStruct
    {

        //数据key值  objName作为key值下载文件
        private OssKey _stOssKey;

        //在线数据
        private byte[] _vObjData;

        public OssData() { }

        #region - 属性 -
        #endregion

        #region - Public属性 -
        #endregion

        #region - Public Functions -

        /// <summary>
        /// Null until assigned or read; ReadFrom replaces it with the OssKey returned by the
        /// generic Read&lt;OssKey&gt;.
        /// </summary>
        public OssKey stOssKey
        {
            get { return _stOssKey; }
            set { _stOssKey = value; }
        } 

        /// <summary>
        /// The byte array has no initializer, so it stays null until it is set or read.
        /// </summary>
        public byte[] vObjData
        {
            get { return _vObjData; }
            set { _vObjData = value; }
        }

        #endregion

        #region - ProtocolStruct 必须实现函数 -

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The key is written first as tag 0, and the data follows as tag 1.
            _os.Write(_stOssKey, 0);
            _os.Write(_vObjData, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _stOssKey = _is.Read<OssKey>(0, false);
            _vObjData = _is.Read(_vObjData, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _disp = new ProtocolDisplayer(_os, _level);
            _disp.Display(_stOssKey, "stOssKey");
            _disp.Display(_vObjData, "vObjData");
        }

        #endregion
    };
}
