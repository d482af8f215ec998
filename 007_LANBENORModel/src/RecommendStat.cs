/*
 * Wraps one statement string as an element of RecommendResult's vRecommendStat list, writing and
 * reading it under tag 0 and printing it under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecommendStat : ProtocolStruct
    {
        public RecommendStat(){
        }
        /// <summary>
        /// Starts as an empty string, so an instance that is never set or read still holds a
        /// non-null value.
        /// </summary>
        string _sStatement = string.Empty;
        public string sStatement
        {
            get
            {
                return _sStatement;
            }
            set
            {
                _sStatement = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sStatement, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sStatement = _is.Read(sStatement, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sStatement, "sStatement");
        }
    }
}
