/*
 * Pairs an integer factor ID under tag 0 with a nested ValueInfo under tag 1. ReadFrom reads both
 * in the same tag order, taking the nested struct through Read<ValueInfo> without a current value.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class FactorData : ProtocolStruct
    {
        private int _iFactorId = default(int);
        /// <summary>
        /// Starts as null and the getter returns it as it is, so callers must check stValue before
        /// using it.
        /// </summary>
        private ValueInfo _stValue = null;
        public FactorData()
        {
        }
        public int iFactorId
        {
            get { return _iFactorId; }
            set { _iFactorId = value; }
        }
        public ValueInfo stValue
        {
            get { return _stValue; }
            set { _stValue = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_iFactorId, 0);
            jceos.Write(_stValue, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iFactorId = _is.Read(_iFactorId, 0, false);
            _stValue = _is.Read<ValueInfo>(1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_iFactorId, "iFactorId");
            wos.Display(_stValue, "stValue");
        }
    }
}
