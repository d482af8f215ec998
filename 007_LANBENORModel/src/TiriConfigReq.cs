/*
 * Request for one configuration file, naming the client object, the module, the file and a
 * version, under tags 0 to 3. TiriConfigRsp echoes the same four values, but one tag higher
 * because its ret takes tag 0. ReadFrom mirrors the WriteTo tags, and Display prints each field.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 天启配置表请求结构
    /// </summary>
    public sealed class TiriConfigReq : ProtocolStruct
    {
        public TiriConfigReq()
        {
        }

        /// <summary>
        /// The string fields start empty. The required marks in the comments are not enforced here,
        /// so an unset name is sent as an empty string.
        /// </summary>
        private string _objName = string.Empty;
        /// <summary>
        /// 客户端对象名[必填]
        /// </summary>
        public string objName
        {
            get { return _objName; }
            set { _objName = value; }
        }
        private string _moduleName = string.Empty;
        /// <summary>
        /// 客户端模块名[必填]
        /// </summary>
        public string moduleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }
        private string _fileName = string.Empty;
        /// <summary>
        /// 文件名[必填]
        /// </summary>
        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        /// <summary>
        /// Defaults to 0 when not set, because ints have no empty state.
        /// </summary>
        private int _ver;
        /// <summary>
        /// 版本号[必填]
        /// </summary>
        public int ver
        {
            get { return _ver; }
            set { _ver = value; }
        }
        #region protocol function
        /// <summary>
        /// The tags follow declaration order, 0 to 3, and ReadFrom must keep the same numbers.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(objName, 0);
            encode_stream.Write(moduleName, 1);
            encode_stream.Write(fileName, 2);
            encode_stream.Write(ver, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each current value picks the string or int overload, and the result replaces it.
            this.objName = _is.Read(objName, 0, false);
            this.moduleName = _is.Read(moduleName, 1, false);
            this.fileName = _is.Read(fileName, 2, false);
            this.ver = _is.Read(ver, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(objName, "objName");
            displayer.Display(moduleName, "moduleName");
            displayer.Display(fileName, "fileName");
            displayer.Display(ver, "ver");
        }
        #endregion
    }
}
