/*
 * Defines a batched push request. DtPushReq holds a client identifier, a network type, a list of
 * DtPushData items and an account ID, and each DtPushData pairs a message type with a raw byte
 * payload. DtPushReq writes the item list under its own tag 2. Each class's ReadFrom reads its
 * fields back under the same tag numbers its WriteTo uses, and Display prints them in that order.
 * When a field is added or renumbered, WriteTo, ReadFrom and Display of the changed class must be
 * updated together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DtPushData : ProtocolStruct
    {
        Int32 _cMsgType;
        /// <summary>
        /// Carried as raw bytes. No length or format is checked here, so any array is written as it
        /// is given.
        /// </summary>
        byte[] _vbData;

        public DtPushData()
        {
        }

        /// <summary>
        ///请求消息类型
        /// </summary>
        public Int32 cMsgType
        {
            get
            {
                return _cMsgType;
            }
            set
            {
                _cMsgType = value;
            }
        }

        /// <summary>
        ///请求数据
        /// </summary>
        public byte[] vbData
        {
            get
            {
                return _vbData;
            }
            set
            {
                _vbData = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // Each tag here must match its tag in ReadFrom. If tag 1 were written for anything
            // other than vbData, the reader would put bytes into the wrong field.
            os.Write(cMsgType, 0);
            os.Write(vbData, 1);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            cMsgType = _is.Read(cMsgType, 0, false);
            vbData = _is.Read(vbData, 1, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(cMsgType, "cMsgType");
            _ds.Display(vbData, "vbData");
        }
    }

    [Serializable]
    public sealed class DtPushReq : ProtocolStruct
    {
        /// <summary>
        /// Nothing here checks the length of this array. Any length is written as it is given.
        /// </summary>
        byte[] _vGUID;
        byte _cNetType;
        /// <summary>
        /// The item list starts null. It is replaced wholesale when a caller assigns it or when
        /// ReadFrom returns.
        /// </summary>
        List<DtPushData> _vMsgData;
        Int32 _iAccountId;

        public DtPushReq()
        {
        }

        /// <summary>
        ///用户终端的uid（16字节二进制数据，可以是UUID，也可以是手机的唯一识别ID
        /// </summary>
        public byte[] vGUID
        {
            get
            {
                return _vGUID;
            }
            set
            {
                _vGUID = value;
            }
        }

        /// <summary>
        ///网络类型：0-默认网络; 1-4G ;2-5G ;3-WIFI ;4-2G ;5-3G
        /// </summary>
        public byte cNetType
        {
            get
            {
                return _cNetType;
            }
            set
            {
                _cNetType = value;
            }
        }

        /// <summary>
        ///批量请求数据
        /// </summary>
        public List<DtPushData> vMsgData
        {
            get
            {
                return _vMsgData;
            }
            set
            {
                _vMsgData = value;
            }
        }

        /// <summary>
        ///用户账户ID
        /// </summary>
        public Int32 iAccountId
        {
            get
            {
                return _iAccountId;
            }
            set
            {
                _iAccountId = value;
            }
        }

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(vGUID, 0);
            os.Write(cNetType, 1);
            os.Write(vMsgData, 2);
            os.Write(iAccountId, 3);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vGUID = _is.Read(vGUID, 0, false);
            // cNetType is widened to short for Read and cast back to byte. The cast keeps only the
            // low 8 bits, so a decoded 3 stays 3 but a decoded 300 becomes 44.
            cNetType = (byte)_is.Read((short)cNetType, 1, false);
            vMsgData = _is.Read(vMsgData, 2, false);
            // The account ID is read last, under tag 3, matching its position in WriteTo.
            iAccountId = _is.Read(iAccountId, 3, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vGUID, "vGUID");
            _ds.Display(cNetType, "cNetType");
            _ds.Display(vMsgData, "vMsgData");
            _ds.Display(iAccountId, "iAccountId");
        }
    }
}
