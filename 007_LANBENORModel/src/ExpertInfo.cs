/*
 * Carries one expert profile record through the protocol layer: three integer identifiers and six
 * text fields, held in private fields behind plain get/set properties. WriteTo sends the fields in
 * declaration order under tags 0 to 8. ReadFrom pulls the same tags back into the same fields, and
 * Display writes each field into a StringBuilder with its property name as the label. The tag
 * given to a field is the contract between writing and reading, so reordering or renumbering one
 * side alone would put values into the wrong fields.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 专家资讯
    /// </summary>
    public sealed class ExpertInfo : ProtocolStruct
    {
        /// <summary>
        /// Integers start at zero and strings at string.Empty. These are the values a new instance
        /// writes if nothing is set, and they are also handed to Read as its first argument in
        /// ReadFrom.
        /// </summary>
        private int _iID = default(int);
        private int _iTID = default(int);
        private int _iSourceID = default(int);
        private string _sExpertName = string.Empty;
        private string _sExpertTitle = string.Empty;
        private string _sExpertHeadImage = string.Empty;
        private string _sExpertNumber = string.Empty;
        private string _sExperIntroduction = string.Empty;
        private string _sUpdateTime = string.Empty;

        public ExpertInfo()
        {
        }

        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }

        public int iTID
        {
            get { return _iTID; }
            set { _iTID = value; }
        }

        public int iSourceID
        {
            get { return _iSourceID; }
            set { _iSourceID = value; }
        }

        public string sExpertName
        {
            get { return _sExpertName; }
            set { _sExpertName = value; }
        }

        public string sExpertTitle
        {
            get { return _sExpertTitle; }
            set { _sExpertTitle = value; }
        }

        public string sExpertHeadImage
        {
            get { return _sExpertHeadImage; }
            set { _sExpertHeadImage = value; }
        }

        public string sExpertNumber
        {
            get { return _sExpertNumber; }
            set { _sExpertNumber = value; }
        }

        public string sExperIntroduction
        {
            get { return _sExperIntroduction; }
            set { _sExperIntroduction = value; }
        }

        public string sUpdateTime
        {
            get { return _sUpdateTime; }
            set { _sUpdateTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The nine writes use tags 0 through 8. A new field needs the next free tag here and
            // the same tag in ReadFrom.
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_iID, 0);
            jceos.Write(_iTID, 1);
            jceos.Write(_iSourceID, 2);
            jceos.Write(_sExpertName, 3);
            jceos.Write(_sExpertTitle, 4);
            jceos.Write(_sExpertHeadImage, 5);
            jceos.Write(_sExpertNumber, 6);
            jceos.Write(_sExperIntroduction, 7);
            jceos.Write(_sUpdateTime, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the field's current value plus the tag used in WriteTo, and its
            // result overwrites the field; for example, tag 3 fills _sExpertName.
            _iID = _is.Read(_iID, 0, false);
            _iTID = _is.Read(_iTID, 1, false);
            _iSourceID = _is.Read(_iSourceID, 2, false);
            _sExpertName = _is.Read(_sExpertName, 3, false);
            _sExpertTitle = _is.Read(_sExpertTitle, 4, false);
            _sExpertHeadImage = _is.Read(_sExpertHeadImage, 5, false);
            _sExpertNumber = _is.Read(_sExpertNumber, 6, false);
            _sExperIntroduction = _is.Read(_sExperIntroduction, 7, false);
            _sUpdateTime = _is.Read(_sUpdateTime, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_iID, "iID");
            wos.Display(_iTID, "iTID");
            wos.Display(_iSourceID, "iSourceID");
            wos.Display(_sExpertName, "sExpertName");
            wos.Display(_sExpertTitle, "sExpertTitle");
            wos.Display(_sExpertHeadImage, "sExpertHeadImage");
            wos.Display(_sExpertNumber, "sExpertNumber");
            wos.Display(_sExperIntroduction, "sExperIntroduction");
            wos.Display(_sUpdateTime, "sUpdateTime");
        }
    }
}
