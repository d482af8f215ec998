/*
 * Packs two byte buffers for a movie request under tags 0 and 1. ReadFrom restores them from the
 * same tags and Display prints them by name. The bytes are passed through as given, with no
 * parsing in this class.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 电影信息
    /// </summary>
    public sealed class YiyaMovieLbsReq : ProtocolStruct
    {

        /// <summary>
        /// Both arrays start null. The setters keep the caller's array reference, so changes the
        /// caller makes to that array afterwards show up in what WriteTo encodes.
        /// </summary>
        private byte[] _vcLbsData;
        private byte[] _vcNerResult;

        public byte[] vcLbsData
        {
            get { return _vcLbsData; }
            set { _vcLbsData = value; }
        }
        public byte[] vcNerResult
        {
            get { return _vcNerResult; }
            set { _vcNerResult = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcLbsData, 0);
            _os.Write(vcNerResult, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vcLbsData = _is.Read(vcLbsData, 0, false);
            vcNerResult = _is.Read(vcNerResult, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcLbsData, "vcLbsData");
            _ds.Display(vcNerResult, "vcNerResult");
        }
    }
}
