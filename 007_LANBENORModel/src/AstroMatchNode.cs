/*
 * Describes one pairing between two signs: a name and a logo for each side, five int levels and a
 * text description, sent under tags 0 through 9. WriteTo, ReadFrom and Display all visit the
 * fields in that tag order. The four strings come first at tags 0 to 3, the five ints follow at 4
 * to 8, and the description string closes at 9.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AstroMatchNode : ProtocolStruct
    {
        public AstroMatchNode()
        {
        }
        /// <summary>
        /// Names and logos for both sides start as empty strings, not null.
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
        /// The second side of the pairing; its name and logo mirror sAstroName and sLogo and sit at
        /// tags 2 and 3.
        /// </summary>
        private string __sMatchAstroName = "";
        /// <summary>
        /// Property for sMatchAstroName.
        /// </summary>
        public string sMatchAstroName
        {
            get { return __sMatchAstroName; }
            set { __sMatchAstroName = value; }
        }
        private string __sMatchAstroLogo = "";
        /// <summary>
        /// Property for sMatchAstroLogo.
        /// </summary>
        public string sMatchAstroLogo
        {
            get { return __sMatchAstroLogo; }
            set { __sMatchAstroLogo = value; }
        }
        /// <summary>
        /// The first of five int levels, all starting at 0; this class puts no range on any of
        /// them.
        /// </summary>
        private int __iQQLevel = 0;
        /// <summary>
        /// Property for iQQLevel.
        /// </summary>
        public int iQQLevel
        {
            get { return __iQQLevel; }
            set { __iQQLevel = value; }
        }
        private int __iAQLevel = 0;
        /// <summary>
        /// Property for iAQLevel.
        /// </summary>
        public int iAQLevel
        {
            get { return __iAQLevel; }
            set { __iAQLevel = value; }
        }
        private int __iYQLevel = 0;
        /// <summary>
        /// Property for iYQLevel.
        /// </summary>
        public int iYQLevel
        {
            get { return __iYQLevel; }
            set { __iYQLevel = value; }
        }
        private int __iHYLevel = 0;
        /// <summary>
        /// Property for iHYLevel.
        /// </summary>
        public int iHYLevel
        {
            get { return __iHYLevel; }
            set { __iHYLevel = value; }
        }
        /// <summary>
        /// Sits at tag 8, after the other four levels; this class does not compute it from them.
        /// </summary>
        private int __iMatchLevel = 0;
        /// <summary>
        /// Property for iMatchLevel.
        /// </summary>
        public int iMatchLevel
        {
            get { return __iMatchLevel; }
            set { __iMatchLevel = value; }
        }
        /// <summary>
        /// The only string after the ints, at tag 9.
        /// </summary>
        private string __sMatchDesc = "";
        /// <summary>
        /// Property for sMatchDesc.
        /// </summary>
        public string sMatchDesc
        {
            get { return __sMatchDesc; }
            set { __sMatchDesc = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Writes follow tag order 0 to 9: the first four and the last use the string overload,
            // and the five between them use the int one.
            _os.Write(sAstroName, 0);
            _os.Write(sLogo, 1);
            _os.Write(sMatchAstroName, 2);
            _os.Write(sMatchAstroLogo, 3);
            _os.Write(iQQLevel, 4);
            _os.Write(iAQLevel, 5);
            _os.Write(iYQLevel, 6);
            _os.Write(iHYLevel, 7);
            _os.Write(iMatchLevel, 8);
            _os.Write(sMatchDesc, 9);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read uses the tag its field was written under, so the five ints at tags 4 to 8
            // come back in the same order.
            sAstroName = _is.Read(sAstroName, 0, false);
            sLogo = _is.Read(sLogo, 1, false);
            sMatchAstroName = _is.Read(sMatchAstroName, 2, false);
            sMatchAstroLogo = _is.Read(sMatchAstroLogo, 3, false);
            iQQLevel = _is.Read(iQQLevel, 4, false);
            iAQLevel = _is.Read(iAQLevel, 5, false);
            iYQLevel = _is.Read(iYQLevel, 6, false);
            iHYLevel = _is.Read(iHYLevel, 7, false);
            iMatchLevel = _is.Read(iMatchLevel, 8, false);
            sMatchDesc = _is.Read(sMatchDesc, 9, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            // All ten fields go to the displayer by name, in the same order as the tags.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAstroName, "sAstroName");
            _ds.Display(sLogo, "sLogo");
            _ds.Display(sMatchAstroName, "sMatchAstroName");
            _ds.Display(sMatchAstroLogo, "sMatchAstroLogo");
            _ds.Display(iQQLevel, "iQQLevel");
            _ds.Display(iAQLevel, "iAQLevel");
            _ds.Display(iYQLevel, "iYQLevel");
            _ds.Display(iHYLevel, "iHYLevel");
            _ds.Display(iMatchLevel, "iMatchLevel");
            _ds.Display(sMatchDesc, "sMatchDesc");
        }
    }
}
