/*
 * Wraps a dictionary from int keys to UserInfo values under tag 0. It is encoded and decoded with
 * the generic two-type map overloads, and Display prints it under the name stAccountId.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public sealed class SscfInfoUserMap : ProtocolStruct
    {

        public SscfInfoUserMap()
        {
        }

        /// <summary>
        /// Starts null. As a Dictionary it can hold each int key only once, so a later entry for
        /// the same key replaces the earlier one.
        /// </summary>
        private Dictionary<int, UserInfo> _stAccountId;
        
        public Dictionary<int, UserInfo> stAccountId
        {
            get { return _stAccountId; }
            set { _stAccountId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);

            _es.Write<int, UserInfo>(stAccountId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current dictionary is passed to Read for tag 0, and the field takes whatever
            // dictionary comes back.
            stAccountId = _is.Read<int, UserInfo>(stAccountId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<int, UserInfo>(stAccountId, "stAccountId");
        }
    }
}
