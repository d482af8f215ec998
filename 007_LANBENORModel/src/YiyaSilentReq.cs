/*
 * Holds silent-request data: two GUID byte arrays, a protocol version, a session status and an
 * opaque parameter buffer. It also carries a nested YiyaTerminalReq, the QUA, IMEI and
 * package-name strings, and a long bid. WriteTo encodes these under tags 0 to 9, ReadFrom decodes
 * them by the same tags, and Display prints them by property name. YiyaServerReq embeds this
 * record under its tag 8, so changes here alter what that request carries.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaSilentReq : ProtocolStruct
    {
        /// <summary>
        /// The three byte-array fields and the nested request start as null, the strings as
        /// String.Empty, and the numbers as zero.
        /// </summary>
        private byte[] _vcGUID = null;

        private int _iVersion;

        private int _iSessionStatus;

        private byte[] _vcParam = null;

        private YiyaTerminalReq _stTermReq = null;

        private string _sQUA = String.Empty;

        private string _sIMEI = String.Empty;

        private string _sPkgName = String.Empty;

        private byte[] _vcOtherGUID = null;

        /// <summary>
        /// A long, so it goes through the long overloads of Write, Read and Display. Narrowing it
        /// to int would change which overloads are chosen and what is encoded under tag 9.
        /// </summary>
        private long _iBid;

        public YiyaSilentReq()
        {
        }

        /// <summary>
        /// 当前终端会话id，GUID 类型: byte[]
        ///</summary>
        public byte[] vcGUID
        {
            get
            {
                return this._vcGUID;
            }
            set
            {
                this._vcGUID = value;
            }
        }

        /// <summary>
        /// 终端侧上报的协议版本 类型: int
        ///</summary>
        public int iVersion
        {
            get
            {
                return this._iVersion;
            }
            set
            {
                this._iVersion = value;
            }
        }

        /// <summary>
        /// 端侧交互状态 类型: int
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
        /// 二进制透传字段，暂时用不到 类型: byte[]
        ///</summary>
        public byte[] vcParam
        {
            get
            {
                return this._vcParam;
            }
            set
            {
                this._vcParam = value;
            }
        }

        /// <summary>
        /// 静默数据查询相关参数 类型: YiyaTerminalReq
        ///</summary>
        public YiyaTerminalReq stTermReq
        {
            get
            {
                return this._stTermReq;
            }
            set
            {
                this._stTermReq = value;
            }
        }

        /// <summary>
        /// Qua Name BizKey Type 类型: String
        ///</summary>
        public string sQUA
        {
            get
            {
                return this._sQUA;
            }
            set
            {
                this._sQUA = value;
            }
        }

        /// <summary>
        /// IMEI 唯一 类型: String
        ///</summary>
        public string sIMEI
        {
            get
            {
                return this._sIMEI;
            }
            set
            {
                this._sIMEI = value;
            }
        }

        /// <summary>
        /// 包名 类型: String
        ///</summary>
        public string sPkgName
        {
            get
            {
                return this._sPkgName;
            }
            set
            {
                this._sPkgName = value;
            }
        }

        /// <summary>
        /// 透传的来的gid，没有则为空 类型: byte[]
        ///</summary>
        public byte[] vcOtherGUID
        {
            get
            {
                return this._vcOtherGUID;
            }
            set
            {
                this._vcOtherGUID = value;
            }
        }

        /// <summary>
        /// Bid 类型: long
        ///</summary>
        public long iBid
        {
            get
            {
                return this._iBid;
            }
            set
            {
                this._iBid = value;
            }
        }

        /// <summary>
        /// Writes fields in tag order: vcGUID 0, iVersion 1, iSessionStatus 2, vcParam 3, stTermReq
        /// 4, the three strings at 5 to 7, vcOtherGUID 8 and iBid 9.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._vcGUID, 0);
            _os.Write(this._iVersion, 1);
            _os.Write(this._iSessionStatus, 2);
            _os.Write(this._vcParam, 3);
            // The nested terminal request is cast to ProtocolStruct so the base-type overload of
            // Write takes it.
            _os.Write((ProtocolStruct)this._stTermReq, 4);
            _os.Write(this._sQUA, 5);
            _os.Write(this._sIMEI, 6);
            _os.Write(this._sPkgName, 7);
            _os.Write(this._vcOtherGUID, 8);
            _os.Write(this._iBid, 9);
        }

        /// <summary>
        /// Reads back by the tags WriteTo used, handing in the current value for every field except
        /// the nested terminal request. That request comes from Read&lt;YiyaTerminalReq&gt;(4,
        /// false), and the returned instance replaces the old one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vcGUID = _is.Read(this._vcGUID, 0, false);
            this._iVersion = _is.Read(this._iVersion, 1, false);
            this._iSessionStatus = _is.Read(this._iSessionStatus, 2, false);
            this._vcParam = _is.Read(this._vcParam, 3, false);
            this._stTermReq = _is.Read<YiyaTerminalReq>(4, false);
            this._sQUA = _is.Read(this._sQUA, 5, false);
            this._sIMEI = _is.Read(this._sIMEI, 6, false);
            this._sPkgName = _is.Read(this._sPkgName, 7, false);
            this._vcOtherGUID = _is.Read(this._vcOtherGUID, 8, false);
            // iBid is read into a long with the current long value passed, matching the long
            // written under tag 9.
            this._iBid = _is.Read(this._iBid, 9, false);
        }

        /// <summary>
        /// Output order and labels follow the tag order; changing a label alters only the printed
        /// text.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._vcGUID, "vcGUID");
            _ds.Display(this._iVersion, "iVersion");
            _ds.Display(this._iSessionStatus, "iSessionStatus");
            _ds.Display(this._vcParam, "vcParam");
            _ds.Display<YiyaTerminalReq>(this._stTermReq, "stTermReq");
            _ds.Display(this._sQUA, "sQUA");
            _ds.Display(this._sIMEI, "sIMEI");
            _ds.Display(this._sPkgName, "sPkgName");
            _ds.Display(this._vcOtherGUID, "vcOtherGUID");
            _ds.Display(this._iBid, "iBid");
        }
    }
}
