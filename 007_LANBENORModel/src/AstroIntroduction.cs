/*
 * Describes one sign with seven string fields, from sAstroName at tag 0 to sCharacter at tag 6.
 * WriteTo, ReadFrom and Display visit the fields in the same order, and every field goes through
 * the string overloads of the stream calls.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AstroIntroduction : ProtocolStruct
    {
        public AstroIntroduction()
        {
        }
        /// <summary>
        /// Every field in this class is a string that starts empty, so a fresh instance writes
        /// seven empty strings.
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
        /// <summary>
        /// Held as free text; nothing here parses it as a date or checks its form.
        /// </summary>
        private string __sAstroBirthday = "";
        /// <summary>
        /// Property for sAstroBirthday.
        /// </summary>
        public string sAstroBirthday
        {
            get { return __sAstroBirthday; }
            set { __sAstroBirthday = value; }
        }
        private string __sAstroSigns = "";
        /// <summary>
        /// Property for sAstroSigns.
        /// </summary>
        public string sAstroSigns
        {
            get { return __sAstroSigns; }
            set { __sAstroSigns = value; }
        }
        private string __sAstroSymbolize = "";
        /// <summary>
        /// Property for sAstroSymbolize.
        /// </summary>
        public string sAstroSymbolize
        {
            get { return __sAstroSymbolize; }
            set { __sAstroSymbolize = value; }
        }
        /// <summary>
        /// Stored as one string; this class does not split it into separate entries.
        /// </summary>
        private string __sBestMatch = "";
        /// <summary>
        /// Property for sBestMatch.
        /// </summary>
        public string sBestMatch
        {
            get { return __sBestMatch; }
            set { __sBestMatch = value; }
        }
        private string __sCharacter = "";
        /// <summary>
        /// Property for sCharacter.
        /// </summary>
        public string sCharacter
        {
            get { return __sCharacter; }
            set { __sCharacter = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags are numbered by position, 0 for sAstroName through 6 for sCharacter, and
            // ReadFrom uses the same numbers for the same fields.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sAstroName, 0);
            _os.Write(sLogo, 1);
            _os.Write(sAstroBirthday, 2);
            _os.Write(sAstroSigns, 3);
            _os.Write(sAstroSymbolize, 4);
            _os.Write(sBestMatch, 5);
            _os.Write(sCharacter, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each call passes the current string and its tag, and the result overwrites the
            // property, so these lines follow the tags of WriteTo one for one.
            sAstroName = _is.Read(sAstroName, 0, false);
            sLogo = _is.Read(sLogo, 1, false);
            sAstroBirthday = _is.Read(sAstroBirthday, 2, false);
            sAstroSigns = _is.Read(sAstroSigns, 3, false);
            sAstroSymbolize = _is.Read(sAstroSymbolize, 4, false);
            sBestMatch = _is.Read(sBestMatch, 5, false);
            sCharacter = _is.Read(sCharacter, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            // The fields go to the displayer under their property names in tag order.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAstroName, "sAstroName");
            _ds.Display(sLogo, "sLogo");
            _ds.Display(sAstroBirthday, "sAstroBirthday");
            _ds.Display(sAstroSigns, "sAstroSigns");
            _ds.Display(sAstroSymbolize, "sAstroSymbolize");
            _ds.Display(sBestMatch, "sBestMatch");
            _ds.Display(sCharacter, "sCharacter");
        }
    }
}
