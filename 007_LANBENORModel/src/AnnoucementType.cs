/*
 * Pairs a string label with a string id and moves both through the protocol streams, sLabel as tag
 * 0 and sId as tag 1, with Display showing each under its name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AnnoucementType : ProtocolStruct
    {
        public AnnoucementType()
        {
        }
        /// <summary>
        /// Both strings start empty, not null, so a fresh instance writes two empty strings.
        /// </summary>
        private string __sLabel = "";
        /// <summary>
        /// Property for sLabel.
        /// </summary>
        public string sLabel
        {
            get { return __sLabel; }
            set { __sLabel = value; }
        }
        private string __sId = "";
        /// <summary>
        /// Property for sId.
        /// </summary>
        public string sId
        {
            get { return __sId; }
            set { __sId = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sLabel, 0);
            _os.Write(sId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Fields are read in the same tag order they were written: label first, id second.
            sLabel = _is.Read(sLabel, 0, false);
            sId = _is.Read(sId, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sLabel, "sLabel");
            _ds.Display(sId, "sId");
        }
    }
}
