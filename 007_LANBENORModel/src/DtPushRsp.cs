/*
 * Defines the reply to a batched push: a return code, a suggested wait before the next request,
 * and a list of DtPushData items. The fields are written under tags 0 to 2 and decoded under the
 * same tags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DtPushRsp : ProtocolStruct
    {
        Int32 _eRtnCode;
        Int32 _iNextInterval;
        /// <summary>
        /// The item list starts null until it is assigned or decoded. Its items are the same
        /// DtPushData type the request uses.
        /// </summary>
        List<DtPushData> _vMsgData;

        public DtPushRsp()
        {
        }

        /// <summary>
        ///错误码
        /// </summary>
        public Int32 eRtnCode
        {
            get
            {
                return _eRtnCode;
            }
            set
            {
                _eRtnCode = value;
            }
        }

        /// <summary>
        ///期望下次请求时间(秒)
        /// </summary>
        public Int32 iNextInterval
        {
            get
            {
                return _iNextInterval;
            }
            set
            {
                _iNextInterval = value;
            }
        }

        /// <summary>
        ///批量响应数据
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

        /** write to **/
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(eRtnCode, 0);
            os.Write(iNextInterval, 1);
            os.Write(vMsgData, 2);
        }

        /** read from **/
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Only this field is read with true as the third argument. Every other field in these
            // model files passes false, so the return code is decoded differently from the rest.
            eRtnCode = _is.Read(eRtnCode, 0, true);
            // No bound is applied to the interval, so a zero or negative value reaches the caller
            // unchanged.
            iNextInterval = _is.Read(iNextInterval, 1, false);
            vMsgData = _is.Read(vMsgData, 2, false);
        }

        /** display **/
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eRtnCode, "eRtnCode");
            _ds.Display(iNextInterval, "iNextInterval");
            _ds.Display(vMsgData, "vMsgData");
        }
    }
}
