/*
 * Describes one result entry through a numeric iType, an id string and a description string,
 * tagged 0, 1 and 2. WriteTo, ReadFrom and Display all keep that order. Entries of this type make
 * up the vQueryResultItems list of QueryResult, and their tags count from 0 within each entry.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryResultItem : ProtocolStruct
    {
        int _iType;
        /// <summary>
        /// Both strings start empty rather than null, so an entry built with only iType set still
        /// writes strings at tags 1 and 2.
        /// </summary>
        string _sId = string.Empty;
        string _sDescription = string.Empty;

        public QueryResultItem()
        {

        }

        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }

        public string sId
        {
            get
            {
                return _sId;
            }
            set
            {
                _sId = value;
            }
        }

        public string sDescription
        {
            get
            {
                return _sDescription;
            }
            set
            {
                _sDescription = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iType, 0);
            _os.Write(sId, 1);
            _os.Write(sDescription, 2);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iType = _is.Read(this.iType, 0, false);
            this.sId = _is.Read(this.sId, 1, false);
            this.sDescription = _is.Read(this.sDescription, 2, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iType, "iType");
            _ds.Display(this.sId, "sId");
            _ds.Display(this.sDescription, "sDescription");
        }

    }
}
