/*
 * Stores two maps from an integer key to a long value: one for subject alerts under tag 0 and one
 * for coupon alerts under tag 1. WriteTo and ReadFrom move both maps through the protocol streams
 * in that order. Display prints them with the generic int/long overload.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 订阅记录提醒标记
    /// </summary>
    public sealed class ExpireAlertRecord : ProtocolStruct
    {
        /// <summary>
        /// Both maps start as null, and the getters return the field as it is, so a Dictionary must
        /// be assigned before any entries can be added.
        /// </summary>
        private Dictionary<int, long> _mSubjectAlertTime = null;
        private Dictionary<int, long> _mCouponAlertTime = null;

        public ExpireAlertRecord() 
        {
        }

        /// <summary>
        /// 专家订阅到期提醒列表
        /// </summary>
        public Dictionary<int, long> mSubjectAlertTime
        {
            get { return _mSubjectAlertTime; }
            set { _mSubjectAlertTime = value; }
        }

        /// <summary>
        /// 专家订阅优惠卷到期提醒列表
        /// </summary>
        public Dictionary<int, long> mCouponAlertTime
        {
            get { return _mCouponAlertTime; }
            set { _mCouponAlertTime = value; }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_mSubjectAlertTime, 0);
            jceos.Write(_mCouponAlertTime, 1);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read<int, long> takes the key and value types explicitly and returns the map that
            // replaces the field.
            _mSubjectAlertTime = _is.Read<int, long>(_mSubjectAlertTime, 0, false);
            _mCouponAlertTime = _is.Read<int, long>(_mCouponAlertTime, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display<int, long>(_mSubjectAlertTime, "mSubjectAlertTime");
            wos.Display<int, long>(_mCouponAlertTime, "mCouponAlertTime");
        }
    }
}
