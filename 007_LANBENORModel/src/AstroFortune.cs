/*
 * Holds one fortune entry, five strings and one int level, sent under tags 0 through 5 in
 * declaration order. WriteTo and ReadFrom use the same tag for each field, and Display shows them
 * by name in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AstroFortune : ProtocolStruct
    {
        public AstroFortune()
        {
        }
        /// <summary>
        /// All five strings start empty, so an unset field is written as an empty string, not null.
        /// </summary>
        private string __sAstroName = "";
        /// <summary>
        /// Property for sAstroName.
        /// </summary>
        public string sAstroName
        {
            get { return __sAstroName; }
            set { __sAstroName = value; }
        }
        private string __sLogo = "";
        /// <summary>
        /// Property for sLogo.
        /// </summary>
        public string sLogo
        {
            get { return __sLogo; }
            set { __sLogo = value; }
        }
        private string __sFortuneType = "";
        /// <summary>
        /// Property for sFortuneType.
        /// </summary>
        public string sFortuneType
        {
            get { return __sFortuneType; }
            set { __sFortuneType = value; }
        }
        /// <summary>
        /// Kept as a string, not a date type; this class neither parses it nor checks its format.
        /// </summary>
        private string __sValidDate = "";
        /// <summary>
        /// Property for sValidDate.
        /// </summary>
        public string sValidDate
        {
            get { return __sValidDate; }
            set { __sValidDate = value; }
        }
        /// <summary>
        /// The only integer here; it starts at 0 and sits at tag 4, between the date string and the
        /// description.
        /// </summary>
        private int __iFortuneLevel = 0;
        /// <summary>
        /// Property for iFortuneLevel.
        /// </summary>
        public int iFortuneLevel
        {
            get { return __iFortuneLevel; }
            set { __iFortuneLevel = value; }
        }
        private string __sFortuneDesc = "";
        /// <summary>
        /// Property for sFortuneDesc.
        /// </summary>
        public string sFortuneDesc
        {
            get { return __sFortuneDesc; }
            set { __sFortuneDesc = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sAstroName, 0);
            _os.Write(sLogo, 1);
            _os.Write(sFortuneType, 2);
            _os.Write(sValidDate, 3);
            // Tag 4 is the int, so the int overload of Write is used here, while tags 0 to 3 and 5
            // go through the string one.
            _os.Write(iFortuneLevel, 4);
            _os.Write(sFortuneDesc, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sAstroName = _is.Read(sAstroName, 0, false);
            sLogo = _is.Read(sLogo, 1, false);
            sFortuneType = _is.Read(sFortuneType, 2, false);
            sValidDate = _is.Read(sValidDate, 3, false);
            // Reads tag 4 with the int overload, matching the int written under that tag.
            iFortuneLevel = _is.Read(iFortuneLevel, 4, false);
            sFortuneDesc = _is.Read(sFortuneDesc, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAstroName, "sAstroName");
            _ds.Display(sLogo, "sLogo");
            _ds.Display(sFortuneType, "sFortuneType");
            _ds.Display(sValidDate, "sValidDate");
            _ds.Display(iFortuneLevel, "iFortuneLevel");
            _ds.Display(sFortuneDesc, "sFortuneDesc");
        }
    }
}
