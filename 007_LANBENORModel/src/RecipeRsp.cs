/*
 * Holds a recipe name, a list of tag/content pairs, a picture address string and raw picture
 * bytes, and serializes them as four tagged fields. WriteTo and ReadFrom give each field the same
 * tag: 0 for the name, 1 for the tag list, 2 for the picture string and 3 for the picture bytes.
 * The numbers in the two methods must stay in step. Display lists the fields in that same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecipeRsp : ProtocolStruct
    {
        public RecipeRsp(){
        }
        string _sRecipeName = string.Empty;
        public string sRecipeName
        {
            get
            {
                return _sRecipeName;
            }
            set
            {
                _sRecipeName = value;
            }
        }
        /// <summary>
        /// Starts null, unlike the string fields, which start as empty strings, so code that reads
        /// it before assignment or ReadFrom must check for null.
        /// </summary>
        System.Collections.Generic.List<RecipeTagCon> _vcTagCon;
        public System.Collections.Generic.List<RecipeTagCon> vcTagCon
        {
            get
            {
                return _vcTagCon;
            }
            set
            {
                _vcTagCon = value;
            }
        }
        string _sPicUrl = string.Empty;
        public string sPicUrl
        {
            get
            {
                return _sPicUrl;
            }
            set
            {
                _sPicUrl = value;
            }
        }
        /// <summary>
        /// Raw picture bytes kept beside the sPicUrl string; also null until set.
        /// </summary>
        byte[] _vcPic;
        public byte[] vcPic
        {
            get
            {
                return _vcPic;
            }
            set
            {
                _vcPic = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sRecipeName, 0);
            _os.Write<RecipeTagCon>(this.vcTagCon, 1);
            _os.Write(this.sPicUrl, 2);
            _os.Write(this.vcPic, 3);
        }
        /// <summary>
        /// Each Read call is given the field's current value and the tag WriteTo used for it, and
        /// its result replaces the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sRecipeName = _is.Read(sRecipeName, 0, false);
            vcTagCon = _is.Read<RecipeTagCon>(vcTagCon, 1, false);
            sPicUrl = _is.Read(sPicUrl, 2, false);
            vcPic = _is.Read(vcPic, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sRecipeName, "sRecipeName");
            _ds.Display<RecipeTagCon>(vcTagCon, "vcTagCon");
            _ds.Display(sPicUrl, "sPicUrl");
            _ds.Display(vcPic, "vcPic");
        }
    }
}
