/*
 * Reports rule hits and voice-handling options as five tagged fields: a hit count, a byte buffer
 * of rule names, a request-source code, a processing mode and a silent-handling flag. WriteTo
 * encodes them under tags 0 to 4, ReadFrom reads the same tags back, and Display prints them by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 语义消息上报请求
    /// </summary>
    public sealed class YiyaMsgReq : ProtocolStruct
    {

        /// <summary>
        /// iHitNum and vcNameList are set separately. Nothing here checks that the count matches
        /// the names held in the buffer, which this class treats as opaque bytes.
        /// </summary>
        private int _iHitNum;
        private byte[] _vcNameList;
        /// <summary>
        /// The three int codes all default to 0, which the doc comments list as map source, in-app
        /// processing and normal handling. An unset request therefore encodes those three choices.
        /// </summary>
        private int _iIsDictate;
        private int _iFinishMode;
        /// <summary>
        /// No check restricts the flag to the four documented values 0 through 3; any other int is
        /// stored and encoded unchanged.
        /// </summary>
        private int _iSilentReqFlag;

        /// <summary>
        /// 命中规则数
        /// </summary>
        public int iHitNum
        {
            get { return _iHitNum; }
            set { _iHitNum = value; }
        }
        /// <summary>
        /// 命中规则名字列表
        /// </summary>
        public byte[] vcNameList
        {
            get { return _vcNameList; }
            set { _vcNameList = value; }
        }
        /// <summary>
        /// 语音请求来源: 0-地图  1-微信 2-语音盒子
        /// </summary>
        public int iIsDictate
        {
            get { return _iIsDictate; }
            set { _iIsDictate = value; }
        }
        /// <summary>
        /// 语音处理模式: 0-全程应用内消化(适用于前强子后强子或者离线识别的场景) 1-(App代理)语音相关处理交给Shell处理
        /// </summary>
        public int iFinishMode
        {
            get { return _iFinishMode; }
            set { _iFinishMode = value; }
        }
        /// <summary>
        /// 语义静默处理标志 0：正常处理 1：静默处理，App只负责不干涉语义，自身不会播报TTS，不会显示UI，不会执行其它后续流程.2 前端不特殊处理 后端使用后端自己的静默处理 3继续默认值继续参考忽略之前请求
        /// </summary>
        public int iSilentReqFlag
        {
            get { return _iSilentReqFlag; }
            set { _iSilentReqFlag = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The tag order here must match ReadFrom exactly, since the tags alone map each
            // encoded value back to its property.
            _os.Write(iHitNum, 0);
            _os.Write(vcNameList, 1);
            _os.Write(iIsDictate, 2);
            _os.Write(iFinishMode, 3);
            _os.Write(iSilentReqFlag, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iHitNum = _is.Read(iHitNum, 0, false);
            vcNameList = _is.Read(vcNameList, 1, false);
            iIsDictate = _is.Read(iIsDictate, 2, false);
            iFinishMode = _is.Read(iFinishMode, 3, false);
            iSilentReqFlag = _is.Read(iSilentReqFlag, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iHitNum, "iHitNum");
            _ds.Display(vcNameList, "vcNameList");
            _ds.Display(iIsDictate, "iIsDictate");
            _ds.Display(iFinishMode, "iFinishMode");
            _ds.Display(iSilentReqFlag, "iSilentReqFlag");
        }
    }
}
