/*
 * Holds three strings, sTxtJokeContent, sTxtJokeReadString and sMoreTxtJokeUrl, as one protocol
 * struct. They are written and read under tags 0, 1 and 2 in that order and shown by Display under
 * their property names.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    /// <summary>
    /// 冷笑话
    /// </summary>
    public sealed class TxtJoke : ProtocolStruct
    {
        
        /// <summary>
        /// All three strings start empty rather than null, so a fresh instance writes three empty
        /// strings.
        /// </summary>
        private string _sTxtJokeContent = string.Empty;
        
        private string _sTxtJokeReadString = string.Empty;
        
        /// <summary>
        /// Kept as a plain string; nothing here checks its format.
        /// </summary>
        private string _sMoreTxtJokeUrl = string.Empty;
        
        public TxtJoke()
        {
        }
        
        public string sTxtJokeContent
        {
            get
            {
                return this._sTxtJokeContent;
            }
            set
            {
                this._sTxtJokeContent = value;
            }
        }
        
        public string sTxtJokeReadString
        {
            get
            {
                return this._sTxtJokeReadString;
            }
            set
            {
                this._sTxtJokeReadString = value;
            }
        }
        
        public string sMoreTxtJokeUrl
        {
            get
            {
                return this._sMoreTxtJokeUrl;
            }
            set
            {
                this._sMoreTxtJokeUrl = value;
            }
        }
        
        /// <summary>
        /// Tags 0, 1 and 2 pair with the same fields in ReadFrom; changing one side alone would
        /// swap values between properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTxtJokeContent, 0);
            _os.Write(this.sTxtJokeReadString, 1);
            _os.Write(this.sMoreTxtJokeUrl, 2);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads replace the strings in tag order, each current value being passed in and then
            // overwritten.
            this.sTxtJokeContent = _is.Read(this.sTxtJokeContent, 0, false);
            this.sTxtJokeReadString = _is.Read(this.sTxtJokeReadString, 1, false);
            this.sMoreTxtJokeUrl = _is.Read(this.sMoreTxtJokeUrl, 2, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTxtJokeContent, "sTxtJokeContent");
            _ds.Display(this.sTxtJokeReadString, "sTxtJokeReadString");
            _ds.Display(this.sMoreTxtJokeUrl, "sMoreTxtJokeUrl");
        }
    }
}
#pragma warning restore 1591
