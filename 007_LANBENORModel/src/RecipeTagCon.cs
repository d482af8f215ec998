/*
 * Pairs two strings, sTag and sCon, as one element of RecipeRsp's vcTagCon list. It encodes them
 * under tags 0 and 1 and decodes them from the same tags in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecipeTagCon : ProtocolStruct
    {
        public RecipeTagCon(){
        }
        /// <summary>
        /// Both strings start as empty strings rather than null, so a new instance holds empty
        /// values for both tags until they are set or read.
        /// </summary>
        string _sTag = string.Empty;
        public string sTag
        {
            get
            {
                return _sTag;
            }
            set
            {
                _sTag = value;
            }
        }
        string _sCon = string.Empty;
        public string sCon
        {
            get
            {
                return _sCon;
            }
            set
            {
                _sCon = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTag, 0);
            _os.Write(this.sCon, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTag = _is.Read(sTag, 0, false);
            sCon = _is.Read(sCon, 1, false);
        }
        /// <summary>
        /// Labels come from the literal strings passed here, so renaming a property leaves the old
        /// label unless the string is changed too.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sTag, "sTag");
            _ds.Display(sCon, "sCon");
        }
    }
}
