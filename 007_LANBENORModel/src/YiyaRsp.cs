/*
 * Holds one response record of scalar, text and byte-array fields and moves it to and from the
 * protocol stream. WriteTo copies each field into a new ProtocolEncodeStream built over the
 * caller's stream, each under a fixed numeric tag. ReadFrom pulls the same fields back by those
 * tags, and Display prints them through a ProtocolDisplayer under their property names. The three
 * methods share only the private fields. The tag given to each field is what lets a written record
 * be read back, so WriteTo and ReadFrom must be changed together.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Sealed and derived from ProtocolStruct, so it is used through the WriteTo, ReadFrom and
    /// Display overrides. The property accessors do no checks and store any value given, including
    /// null.
    /// </summary>
    public sealed class YiyaRsp : ProtocolStruct
    {
        private int _iScene;

        private int _iOpCMD;

        private int _iSessionStatus;

        /// <summary>
        /// Byte-array fields start as null while string fields start as String.Empty, so an object
        /// that was never assigned returns empty text but no byte buffers.
        /// </summary>
        private byte[] _vcRes = null;

        private string _sPrintStr = String.Empty;

        private string _sReadStr = String.Empty;

        private string _sSessionID = String.Empty;

        private int _iSecretType;

        /// <summary>
        /// Declared after the session and secret fields, yet it travels under tag 2. Wire position
        /// comes only from the tags in WriteTo and ReadFrom, not from declaration order.
        /// </summary>
        private string _sOStr = String.Empty;

        private byte[] _vcReserve = null;

        private int _iSubCmd;

        private string _sPopStr = String.Empty;

        private byte[] _vcOtherOption = null;

        private string _sSecInfo = String.Empty;

        public YiyaRsp()
        {
        }

        /// <summary>
        /// 调用场景，非常重要，否则会导致逻辑错误 类型: int
        ///</summary>
        public int iScene
        {
            get
            {
                return this._iScene;
            }
            set
            {
                this._iScene = value;
            }
        }

        /// <summary>
        /// 鸿蒙业务自有类型，他请求响应对应保持一致，鸿蒙自己使用的command字段 类型: int
        ///</summary>
        public int iOpCMD
        {
            get
            {
                return this._iOpCMD;
            }
            set
            {
                this._iOpCMD = value;
            }
        }

        /// <summary>
        /// 原始请求query词 类型: String
        ///</summary>
        public string sOStr
        {
            get
            {
                return this._sOStr;
            }
            set
            {
                this._sOStr = value;
            }
        }

        /// <summary>
        /// 终端实际播报内容(ai回答内容) 类型: String
        ///</summary>
        public string sPrintStr
        {
            get
            {
                return this._sPrintStr;
            }
            set
            {
                this._sPrintStr = value;
            }
        }

        /// <summary>
        /// 终端显示内容 类型: String
        ///</summary>
        public string sReadStr
        {
            get
            {
                return this._sReadStr;
            }
            set
            {
                this._sReadStr = value;
            }
        }

        /// <summary>
        /// sessionID,data可为空 类型: String
        ///</summary>
        public string sSessionID
        {
            get
            {
                return this._sSessionID;
            }
            set
            {
                this._sSessionID = value;
            }
        }

        /// <summary>
        /// session 状态 类型: int
        ///</summary>
        public int iSessionStatus
        {
            get
            {
                return this._iSessionStatus;
            }
            set
            {
                this._iSessionStatus = value;
            }
        }

        /// <summary>
        /// 透传字段，暂时为空 类型: byte[]
        ///</summary>
        public byte[] vcRes
        {
            get
            {
                return this._vcRes;
            }
            set
            {
                this._vcRes = value;
            }
        }

        /// <summary>
        /// 弹框内容 类型: String
        ///</summary>
        public string sPopStr
        {
            get
            {
                return this._sPopStr;
            }
            set
            {
                this._sPopStr = value;
            }
        }

        /// <summary>
        /// 预留字段-二进制 类型: byte[]
        ///</summary>
        public byte[] vcReserve
        {
            get
            {
                return this._vcReserve;
            }
            set
            {
                this._vcReserve = value;
            }
        }

        /// <summary>
        /// 加密类型 类型: int
        ///</summary>
        public int iSecretType
        {
            get
            {
                return this._iSecretType;
            }
            set
            {
                this._iSecretType = value;
            }
        }

        /// <summary>
        /// 其他控制选项 类型: byte[]
        ///</summary>
        public byte[] vcOtherOption
        {
            get
            {
                return this._vcOtherOption;
            }
            set
            {
                this._vcOtherOption = value;
            }
        }

        /// <summary>
        /// 一级指令 类型: int
        ///</summary>
        public int iSubCmd
        {
            get
            {
                return this._iSubCmd;
            }
            set
            {
                this._iSubCmd = value;
            }
        }

        /// <summary>
        /// 3期安全字段 类型: String
        ///</summary>
        public string sSecInfo
        {
            get
            {
                return this._sSecInfo;
            }
            set
            {
                this._sSecInfo = value;
            }
        }

        /// <summary>
        /// Wraps the caller's stream in a fresh ProtocolEncodeStream and writes the fields in tag
        /// order 0 to 13, with the tag as the second argument. For example, iScene goes out under 0
        /// and sSecInfo under 13.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // iScene takes tag 0 and iOpCMD tag 1 here, the reverse of YiyaServerReq, where iOpCMD
            // is 0 and iScene is 1, so the two types cannot share one tag table.
            _os.Write(this._iScene, 0);
            _os.Write(this._iOpCMD, 1);
            _os.Write(this._sOStr, 2);
            _os.Write(this._sPrintStr, 3);
            _os.Write(this._sReadStr, 4);
            _os.Write(this._sSessionID, 5);
            _os.Write(this._iSessionStatus, 6);
            _os.Write(this._vcRes, 7);
            _os.Write(this._sPopStr, 8);
            _os.Write(this._vcReserve, 9);
            _os.Write(this._iSecretType, 10);
            _os.Write(this._vcOtherOption, 11);
            _os.Write(this._iSubCmd, 12);
            _os.Write(this._sSecInfo, 13);
        }

        /// <summary>
        /// Reads each field by the same tag WriteTo used, passing the field's present value and the
        /// flag false to every call and storing what Read returns. A tag moved in one method but
        /// not the other would place data in the wrong field, e.g. swapping 3 and 4 on one side
        /// only would exchange sPrintStr and sReadStr.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iScene = _is.Read(this._iScene, 0, false);
            this._iOpCMD = _is.Read(this._iOpCMD, 1, false);
            this._sOStr = _is.Read(this._sOStr, 2, false);
            this._sPrintStr = _is.Read(this._sPrintStr, 3, false);
            this._sReadStr = _is.Read(this._sReadStr, 4, false);
            this._sSessionID = _is.Read(this._sSessionID, 5, false);
            this._iSessionStatus = _is.Read(this._iSessionStatus, 6, false);
            this._vcRes = _is.Read(this._vcRes, 7, false);
            this._sPopStr = _is.Read(this._sPopStr, 8, false);
            this._vcReserve = _is.Read(this._vcReserve, 9, false);
            this._iSecretType = _is.Read(this._iSecretType, 10, false);
            this._vcOtherOption = _is.Read(this._vcOtherOption, 11, false);
            this._iSubCmd = _is.Read(this._iSubCmd, 12, false);
            this._sSecInfo = _is.Read(this._sSecInfo, 13, false);
        }

        /// <summary>
        /// Prints the fields in the same order as their tags, labelled with the property names. The
        /// labels affect only this text, not the encoded form.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iScene, "iScene");
            _ds.Display(this._iOpCMD, "iOpCMD");
            _ds.Display(this._sOStr, "sOStr");
            _ds.Display(this._sPrintStr, "sPrintStr");
            _ds.Display(this._sReadStr, "sReadStr");
            _ds.Display(this._sSessionID, "sSessionID");
            _ds.Display(this._iSessionStatus, "iSessionStatus");
            _ds.Display(this._vcRes, "vcRes");
            _ds.Display(this._sPopStr, "sPopStr");
            _ds.Display(this._vcReserve, "vcReserve");
            _ds.Display(this._iSecretType, "iSecretType");
            _ds.Display(this._vcOtherOption, "vcOtherOption");
            _ds.Display(this._iSubCmd, "iSubCmd");
            _ds.Display(this._sSecInfo, "sSecInfo");
        }
    }
}
