/*
 * Response for a configuration file request. It holds a result code, the echoed object, module and
 * file names, a version, an update-type code, parsed content and an argument string, under tags 0
 * to 7. ReadFrom restores each field from its WriteTo tag, and Display prints all eight by name.
 * Because ret takes tag 0, each identity field here sits one tag above its place in TiriConfigReq.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 天启配置表响应结构
    /// </summary>
    public sealed class TiriConfigRsp : ProtocolStruct
    {
        public TiriConfigRsp()
        {
        }

        /// <summary>
        /// An int. Values other than the two in its comment are stored unchanged.
        /// </summary>
        private int _ret;
        /// <summary>
        /// 返回结果[0-成功] [1-失败]
        /// </summary>
        public int ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private string _objName = string.Empty;
        /// <summary>
        /// 客户端对象名[不请求版本会为空]
        /// </summary>
        public string objName
        {
            get { return _objName; }
            set { _objName = value; }
        }
        private string _moduleName = string.Empty;
        /// <summary>
        /// 客户端模块名[不请求版本会为空]
        /// </summary>
        public string moduleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }
        private string _fileName = string.Empty;
        /// <summary>
        /// 文件名[不请求版本会为空]
        /// </summary>
        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        private int _ver;
        /// <summary>
        /// 版本号[必填]
        /// </summary>
        public int ver
        {
            get { return _ver; }
            set { _ver = value; }
        }
        /// <summary>
        /// A plain int code. No code outside the listed 0 to 4 is rejected, and none is acted on in
        /// this class.
        /// </summary>
        private int _updateType;
        /// <summary>
        /// 更新开关.0-请求配置表信息 1-不需要更新 2-需要更新 3-全量更新 4-初始化请求
        /// </summary>
        public int updateType
        {
            get { return _updateType; }
            set { _updateType = value; }
        }
        /// <summary>
        /// Stays a plain string. This class does not parse it any further.
        /// </summary>
        private string _content = string.Empty;
        /// <summary>
        /// 解析后的内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private string _arg = string.Empty;
        /// <summary>
        /// 入库脚本带的参数
        /// </summary>
        public string arg
        {
            get { return _arg; }
            set { _arg = value; }
        }
        #region protocol function
        /// <summary>
        /// Eight writes with tags 0 to 7 in declaration order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(ret, 0);
            encode_stream.Write(objName, 1);
            encode_stream.Write(moduleName, 2);
            encode_stream.Write(fileName, 3);
            encode_stream.Write(ver, 4);
            encode_stream.Write(updateType, 5);
            encode_stream.Write(content, 6);
            encode_stream.Write(arg, 7);
        }

        /// <summary>
        /// Reads tags 0 to 7 back into the same properties, matching WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.ret = _is.Read(ret, 0, false);
            this.objName = _is.Read(objName, 1, false);
            this.moduleName = _is.Read(moduleName, 2, false);
            this.fileName = _is.Read(fileName, 3, false);
            this.ver = _is.Read(ver, 4, false);
            this.updateType = _is.Read(updateType, 5, false);
            this.content = _is.Read(content, 6, false);
            this.arg = _is.Read(arg, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(ret, "ret");
            displayer.Display(objName, "objName");
            displayer.Display(moduleName, "moduleName");
            displayer.Display(fileName, "fileName");
            displayer.Display(ver, "ver");
            displayer.Display(updateType, "updateType");
            displayer.Display(content, "content");
            displayer.Display(arg, "arg");
        }
        #endregion
    }
}
