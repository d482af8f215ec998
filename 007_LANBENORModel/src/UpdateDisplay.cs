/*
 * Holds an upgrade description string and a list of upgrade content strings. It writes them under
 * tags 0 and 1, reads them back under the same tags and prints them by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    ///  升级显示对象
    /// </summary>
    public sealed class UpdateDisplay : ProtocolStruct
    {
        /// <summary>
        /// 升级描述
        /// </summary>
        private string _sUpdateDesc = string.Empty;
        /// <summary>
        ///  升级内容
        /// </summary>
        private List<string> _vUpdateContent = null;
        ///<summary>
        ///升级描述
        ///</summary>
        public string sUpdateDesc
        {
            get
            {
                return _sUpdateDesc;
            }
            set
            {
                this._sUpdateDesc = value;
            }
        }
        ///<summary>
        ///升级内容
        ///</summary>
        public List<string> vUpdateContent
        {
            // Starts as null and the class never creates it, so readers get null until it is set
            // or ReadFrom assigns it.
            get
            {
                return _vUpdateContent;
            }
            set
            {
                this._vUpdateContent = value;
            }
        }
        ///<summary>
        ///序列化输出
        ///</summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The description is at tag 0 and the content list at tag 1; ReadFrom must keep these
            // numbers for each field.
            var _os = new ProtocolEncodeStream(es);
            _os.Write(sUpdateDesc, 0);
            _os.Write(vUpdateContent, 1);
        }
        ///<summary>
        ///序列化输入
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the current value, the tag and false, and its result overwrites
            // the property.
            sUpdateDesc = _is.Read(sUpdateDesc, 0, false);
            vUpdateContent = _is.Read(vUpdateContent, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sUpdateDesc, "sUpdateDesc");
            _ds.Display(vUpdateContent, "vUpdateContent");
        }
    }
}
