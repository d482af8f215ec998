/*
 * Response message carrying a string-keyed dictionary of DtSubjectDetail values as its single
 * field at tag 0. WriteTo and ReadFrom move that dictionary through the protocol stream and
 * Display prints it by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetSubjectDetailRsp : ProtocolStruct
    {
        #region Public Properties
        private Dictionary<string, DtSubjectDetail> _mDetail = null; 
        /// <summary>
        /// The dictionary starts null, so lookups on mDetail before ReadFrom or assignment need a
        /// null check.
        /// </summary>
        public Dictionary< string,DtSubjectDetail> mDetail
        {
            get
            {
                return _mDetail;
            }
            set
            {
                _mDetail = value;
            }
        }

        #endregion

        #region Constructor and Destructor

        public GetSubjectDetailRsp()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mDetail, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current dictionary is passed with tag 0; its declared type picks the Read
            // overload.
            mDetail = _is.Read(mDetail, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.mDetail, "mDetail");
        }

        #endregion
    }
}
