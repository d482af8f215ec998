/*
 * Request and response messages for checking whether a list of users can receive a push. The
 * request carries a list of id strings plus a push type and two int codes; the response carries a
 * map from id string to an int result. Each type writes its properties to a ProtocolEncodeStream
 * under fixed numeric tags in WriteTo, reads them back under the same tags in ReadFrom, and prints
 * them by name in Display. Those three methods must keep the same pairing of tag and property.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// The id list and the PushType start as null until assigned or filled by ReadFrom.
    /// eFreqControlType starts at 0 and ePushCastType starts at 1, so a request built without
    /// setting them still writes those two values.
    /// </summary>
    public sealed class CheckUserPushReq : ProtocolStruct
    {
        /// <summary>  vId  </summary>
        private List<string> _vtID;

        /// <summary> 推送类型 </summary>
        private PushType _stPushType;

        /// <summary> 频控类型[0不用频控 1按天频控 2按击量频控] </summary>
        private int _eFreqControlType = 0;

        /// <summary> 推送类型[1-付费 2-打赏 3-撒花 4-转发 5-加入 6-购买] </summary>
        private int _ePushCastType = 1;

        public CheckUserPushReq()
        {
        }

        /// <summary>
        /// vId
        /// </summary>
        public List<string> vtId
        {
            get { return _vtID; }
            set { _vtID = value; }
        }

        /// <summary>
        /// 推送类型
        /// </summary>
        public PushType stPushType
        {
            get { return _stPushType; }
            set { _stPushType = value; }
        }

        /// <summary>
        /// 频控类型[0不用频控 1按天频控 2按击量频控]
        /// </summary>
        public int eFreqControlType
        {
            get { return _eFreqControlType; }
            set { _eFreqControlType = value; }
        }

        /// <summary>
        /// 推送类型[1-付费 2-打赏 3-撒花 4-转发 5-加入 6-购买]
        /// </summary>
        public int ePushCastType
        {
            get { return _ePushCastType; }
            set { _ePushCastType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Fields are written into a new ProtocolEncodeStream built from es, in tag order 0 to
            // 3. A new property needs the next tag, 4, added here, in ReadFrom and in Display.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtId, 0);
            _os.Write(stPushType, 1);
            _os.Write(eFreqControlType, 2);
            _os.Write(ePushCastType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each list or int Read is passed the property's current value, so its type picks the
            // overload. The PushType struct goes through the generic Read<PushType> instead, which
            // needs only the tag.
            vtId = _is.Read(vtId, 0, false);
            stPushType = _is.Read<PushType>(1, false);
            eFreqControlType = _is.Read(eFreqControlType, 2, false);
            ePushCastType = _is.Read(ePushCastType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(vtId, _Const.CheckUserPushReq_vtId_Name);
            _pd.Display(stPushType, _Const.CheckUserPushReq_stPushType_Name);
            _pd.Display(eFreqControlType, _Const.CheckUserPushReq_eFreqControlType_Name);
            _pd.Display(ePushCastType, _Const.CheckUserPushReq_ePushCastType_Name);
        }
    }

    /// <summary>
    /// The map is the response's only property, carried under tag 0. It stays null until assigned
    /// or filled by ReadFrom.
    /// </summary>
    public sealed class CheckUserPushRsp : ProtocolStruct
    {
        /// <summary> {vId: [0/1是否可推送，第三个参数更新时间]} </summary>
        private Dictionary<string, int> _mpCheckResult;

        public CheckUserPushRsp()
        {
        }

        /// <summary>
        /// {vId: [0/1是否可推送，第三个参数更新时间]}
        /// </summary>
        public Dictionary<string, int> mpCheckResult
        {
            get { return _mpCheckResult; }
            set { _mpCheckResult = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The whole dictionary, keys and int values together, is written as one entry under
            // tag 0.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mpCheckResult, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mpCheckResult = _is.Read(mpCheckResult, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(mpCheckResult, _Const.CheckUserPushRsp_mpCheckResult_Name);
        }
    }
}
