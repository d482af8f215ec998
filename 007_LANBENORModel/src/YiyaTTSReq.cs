/*
 * Holds a speech-synthesis request: a long business id, a QUA string, a terminal GUID, the text to
 * synthesize and its int format code. It also carries a nested TargetSpeechParam record and a byte
 * buffer to pass back. WriteTo writes these under tags 0 to 6, ReadFrom reads them by the same
 * tags, and Display prints them by property name.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaTTSReq : ProtocolStruct
    {
        private long _iBid;

        private string _sQUA = String.Empty;

        private byte[] _vcGUID = null;

        private string _sTxt = String.Empty;

        private int _eTxtFormat;

        /// <summary>
        /// The nested parameters and both byte arrays start as null; the two strings start as
        /// String.Empty.
        /// </summary>
        private TargetSpeechParam _stTargetSpeechParam = null;

        /// <summary>
        /// Also present in YiyaTTSRsp, but under tag 2 there and tag 6 here, so moving it between
        /// the two goes through the properties, not the tags.
        /// </summary>
        private byte[] _vcBringbackData = null;

        public YiyaTTSReq()
        {
        }

        /// <summary>
        /// 业务id 类型: long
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
        /// QUA 类型: String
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
        /// 终端GUID 类型: byte[]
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
        /// 待合成的声音文本内容 类型: String
        ///</summary>
        public string sTxt
        {
            get
            {
                return this._sTxt;
            }
            set
            {
                this._sTxt = value;
            }
        }

        /// <summary>
        /// 待合成的文本展示格式 类型: int
        ///</summary>
        public int eTxtFormat
        {
            get
            {
                return this._eTxtFormat;
            }
            set
            {
                this._eTxtFormat = value;
            }
        }

        /// <summary>
        /// 合成声音的参数表 类型: TargetSpeechParam
        ///</summary>
        public TargetSpeechParam stTargetSpeechParam
        {
            get
            {
                return this._stTargetSpeechParam;
            }
            set
            {
                this._stTargetSpeechParam = value;
            }
        }

        /// <summary>
        /// 待透传端侧的字节流，例如PTTS引擎 类型: byte[]
        ///</summary>
        public byte[] vcBringbackData
        {
            get
            {
                return this._vcBringbackData;
            }
            set
            {
                this._vcBringbackData = value;
            }
        }

        /// <summary>
        /// Tag order is iBid 0, sQUA 1, vcGUID 2, sTxt 3, eTxtFormat 4, stTargetSpeechParam 5,
        /// vcBringbackData 6.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iBid, 0);
            _os.Write(this._sQUA, 1);
            _os.Write(this._vcGUID, 2);
            _os.Write(this._sTxt, 3);
            _os.Write(this._eTxtFormat, 4);
            // Cast to ProtocolStruct to pick the Write overload for nested records.
            _os.Write((ProtocolStruct)this._stTargetSpeechParam, 5);
            _os.Write(this._vcBringbackData, 6);
        }

        /// <summary>
        /// Every field but the nested parameters passes its current value to Read.
        /// stTargetSpeechParam comes from Read&lt;TargetSpeechParam&gt;(5, false), and the returned
        /// instance replaces the old one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // iBid is a long, so the long overload of Read is used, matching the long written
            // under tag 0.
            this._iBid = _is.Read(this._iBid, 0, false);
            this._sQUA = _is.Read(this._sQUA, 1, false);
            this._vcGUID = _is.Read(this._vcGUID, 2, false);
            this._sTxt = _is.Read(this._sTxt, 3, false);
            this._eTxtFormat = _is.Read(this._eTxtFormat, 4, false);
            this._stTargetSpeechParam = _is.Read<TargetSpeechParam>(5, false);
            this._vcBringbackData = _is.Read(this._vcBringbackData, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iBid, "iBid");
            _ds.Display(this._sQUA, "sQUA");
            _ds.Display(this._vcGUID, "vcGUID");
            _ds.Display(this._sTxt, "sTxt");
            _ds.Display(this._eTxtFormat, "eTxtFormat");
            _ds.Display<TargetSpeechParam>(this._stTargetSpeechParam, "stTargetSpeechParam");
            _ds.Display(this._vcBringbackData, "vcBringbackData");
        }
    }
}
