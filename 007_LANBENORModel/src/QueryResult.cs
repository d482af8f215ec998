/*
 * Holds a named result together with a list of QueryResultItem entries, written at tags 0 and 1
 * and read back at the same tags. Each entry is a QueryResultItem, whose own fields are tagged
 * starting from 0 inside that entry.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryResult : ProtocolStruct
    {
        string _sName = string.Empty;
        /// <summary>
        /// Null until assigned or read, because nothing in this type creates the list.
        /// </summary>
        List<QueryResultItem> _vQueryResultItems;

        public QueryResult()
        {
        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        public List<QueryResultItem> vQueryResultItems
        {
            get
            {
                return _vQueryResultItems;
            }
            set
            {
                _vQueryResultItems = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sName, 0);
            _os.Write(vQueryResultItems, 1);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sName = _is.Read(this.sName, 0, false);
            // The generic Read is given the element type, the current list and tag 1, and the
            // field takes the list it returns.
            this.vQueryResultItems = _is.Read<QueryResultItem>(vQueryResultItems, 1, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sName, "sName");
            _ds.Display<QueryResultItem>(this.vQueryResultItems, "vQueryResultItems");
        }

    }
}
