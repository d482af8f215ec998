/*
 * Request message sending a list of string IDs under tag 0 of a protocol stream and reading it
 * back from the same tag; Display prints the list by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetSubjectDetailReq : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// 专题名称ID
        /// </summary>
        private List<string> _vSubjectId = null; 
        /// <summary>
        /// The backing list starts null and this class never allocates one, so a caller sets
        /// vSubjectId before WriteTo if IDs are to be sent.
        /// </summary>
        public List<string> vSubjectId
        {
            get
            {
                return _vSubjectId;
            }
            set
            {
                _vSubjectId = value;
            }
        }
        #endregion

        #region Constructor and Destructor

        public GetSubjectDetailReq()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vSubjectId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes the current list so its type selects the list overload of Read.
            vSubjectId = _is.Read(vSubjectId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.vSubjectId, "vSubjectId");

        }

        #endregion
    }
}
