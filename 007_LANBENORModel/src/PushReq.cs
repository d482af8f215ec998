/*
 * A push request stating who to push to (ePushIdType with the vtId list), what to push (a
 * PushData), when to push (eFreqControlType) and the vTags labels. WriteTo writes these under
 * numbers 0 to 4, and ReadFrom reads them with the same numbers. Display lists them by name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class PushReq : ProtocolStruct
    {
        public PushReq()
        {
        }

        /// <summary>
        /// A plain int; this class does not check which values it takes.
        /// </summary>
        private int _ePushIdType;

        /// <summary>
        /// Both lists and the PushData start as null, and nothing in this class creates them.
        /// </summary>
        private List<string> _vtId;

        private PushData _stPushData;

        /// <summary>
        /// The summary below describes only 0 and 1, but the setter accepts any int.
        /// </summary>
        private int _eFreqControlType;

        private List<string> _vTags;

        /// <summary>
        /// 推送方式，默认为当前设备ID或车主ID
        /// </summary>
        public int ePushIdType
        {
            get
            {
                return _ePushIdType;
            }
            set
            {
                _ePushIdType = value;
            }
        }
        /// <summary>
        /// 推送对象id集合
        /// </summary>
        public List<string> vtId
        {
            get
            {
                return _vtId;
            }
            set
            {
                _vtId = value;
            }
        }
        /// <summary>
        /// 推送内容
        /// </summary>
        public PushData stPushData
        {
            get
            {
                return _stPushData;
            }
            set
            {
                _stPushData = value;
            }
        }
        /// <summary>
        ///推送方式，0为实时推送，1为定时推送。
        /// </summary>
        public int eFreqControlType
        {
            get
            {
                return _eFreqControlType;
            }
            set
            {
                _eFreqControlType = value;
            }
        }
        /// <summary>
        /// 推送人标签
        /// </summary>
        public List<string> vTags
        {
            get
            {
                return _vTags;
            }
            set
            {
                _vTags = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Field numbers 0 to 4 follow declaration order and must match ReadFrom.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(ePushIdType, 0);
            _os.Write(vtId, 1);
            _os.Write(stPushData, 2);
            _os.Write(eFreqControlType, 3);
            _os.Write(vTags, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ePushIdType = _is.Read(ePushIdType, 0, false);
            vtId = _is.Read(vtId, 1, false);
            // The PushData is read through the generic overload, while the int and list fields
            // pass their current value.
            stPushData = _is.Read<PushData>(2, false);
            eFreqControlType = _is.Read(eFreqControlType, 3, false);
            vTags = _is.Read(vTags, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(ePushIdType, "ePushIdType");
            _ds.Display(vtId, "vtId");
            _ds.Display(stPushData, "stPushData");
            _ds.Display(eFreqControlType, "eFreqControlType");
            _ds.Display(vTags, "vTags");
        }

    }
}
