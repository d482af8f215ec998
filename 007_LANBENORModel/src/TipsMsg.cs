/*
 * Payload for a message bubble: id, close permission code, content, URL to open, icon bytes,
 * display time, sender id, title and an opaque data blob. WriteTo and ReadFrom use tags 0 to 5 and
 * then 7 to 9. Tag 6 has no field, and both methods skip it the same way so each value still lines
 * up with its tag. Display prints all nine fields in encoding order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 消息泡泡结构
    /// </summary>
    public sealed class TipsMsg : ProtocolStruct
    {
        public TipsMsg()
        {
        }

        private int _iMsgId;
        /// <summary>
        /// 消息id
        /// </summary>
        public int iMsgId
        {
            get { return _iMsgId; }
            set { _iMsgId = value; }
        }
        /// <summary>
        /// A single byte holds the three close codes. Any other byte value is still stored and
        /// encoded as given.
        /// </summary>
        private byte _bCanClose;
        /// <summary>
        /// 允许关闭0：不分配1：分配并允许2：分配但不允许
        /// </summary>
        public byte bCanClose
        {
            get { return _bCanClose; }
            set { _bCanClose = value; }
        }
        private string _sContent = string.Empty;
        /// <summary>
        /// 提示内容
        /// </summary>
        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }
        private string _sOpenUrl = string.Empty;
        /// <summary>
        /// 需要打开的地址
        /// </summary>
        public string sOpenUrl
        {
            get { return _sOpenUrl; }
            set { _sOpenUrl = value; }
        }
        /// <summary>
        /// Icon bytes start as null, like vData below. Only the string fields get an empty default.
        /// </summary>
        private byte[] _vIconData;
        /// <summary>
        /// 图标内容
        /// </summary>
        public byte[] vIconData
        {
            get { return _vIconData; }
            set { _vIconData = value; }
        }
        /// <summary>
        /// Measured in milliseconds, so 3000 means three seconds.
        /// </summary>
        private int _iShowTime;
        /// <summary>
        /// 显示时长ms
        /// </summary>
        public int iShowTime
        {
            get { return _iShowTime; }
            set { _iShowTime = value; }
        }
        private int _iAppId;
        /// <summary>
        /// 发送者id
        /// </summary>
        public int iAppId
        {
            get { return _iAppId; }
            set { _iAppId = value; }
        }
        private string _sTitle = string.Empty;
        /// <summary>
        /// 显示标题
        /// </summary>
        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }
        /// <summary>
        /// Carried as raw bytes. This class neither parses nor checks their contents.
        /// </summary>
        private byte[] _vData;
        /// <summary>
        /// 信息结构体(byte)
        /// </summary>
        public byte[] vData
        {
            get { return _vData; }
            set { _vData = value; }
        }
        #region protocol function
        /// <summary>
        /// Each Write pairs a value with a fixed tag, and ReadFrom must use the same tag for the
        /// same property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(iMsgId, 0);
            encode_stream.Write(bCanClose, 1);
            encode_stream.Write(sContent, 2);
            encode_stream.Write(sOpenUrl, 3);
            encode_stream.Write(vIconData, 4);
            encode_stream.Write(iShowTime, 5);
            // Jumps from tag 5 to tag 7. Giving this field tag 6 would break the match with
            // ReadFrom and with any data already encoded.
            encode_stream.Write(iAppId, 7);
            encode_stream.Write(sTitle, 8);
            encode_stream.Write(vData, 9);
        }

        /// <summary>
        /// Reads tags 0 to 5 and 7 to 9, matching WriteTo one for one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iMsgId = _is.Read(iMsgId, 0, false);
            this.bCanClose = _is.Read(bCanClose, 1, false);
            this.sContent = _is.Read(sContent, 2, false);
            this.sOpenUrl = _is.Read(sOpenUrl, 3, false);
            this.vIconData = _is.Read(vIconData, 4, false);
            this.iShowTime = _is.Read(iShowTime, 5, false);
            // Reads tag 7, the same gap as in WriteTo, so iAppId gets the sender value.
            this.iAppId = _is.Read(iAppId, 7, false);
            this.sTitle = _is.Read(sTitle, 8, false);
            this.vData = _is.Read(vData, 9, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iMsgId, "iMsgId");
            displayer.Display(bCanClose, "bCanClose");
            displayer.Display(sContent, "sContent");
            displayer.Display(sOpenUrl, "sOpenUrl");
            displayer.Display(vIconData, "vIconData");
            displayer.Display(iShowTime, "iShowTime");
            displayer.Display(iAppId, "iAppId");
            displayer.Display(sTitle, "sTitle");
            displayer.Display(vData, "vData");
        }
        #endregion
    }
}
