/*
 * Returns a batch of AdditionStockLifted records together with an sNextId string and a total
 * count, written under tags 0, 1 and 2. ReadFrom restores the same three tags into the properties,
 * and Display prints them in that order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionLiftedListRsp : ProtocolStruct
    {
        public AdditionLiftedListRsp()
        {
        }

        public List<AdditionStockLifted> vAdditionStockLifted
        {
            get
            {
                return this.additionStockLiftedList;
            }
            set
            {
                this.additionStockLiftedList = value;
            }
        }

        /// <summary>
        /// Defaults to string.Empty rather than null, so a new instance writes an empty string
        /// under tag 1 unless a value is assigned.
        /// </summary>
        public string sNextId
        {
            get
            {
                return this.nextId;
            }
            set
            {
                this.nextId = value;
            }
        }

        /// <summary>
        /// Nothing in this class ties this count to the list, so it can differ from
        /// vAdditionStockLifted.Count. For example, a response could hold 20 records while
        /// reporting 135 here.
        /// </summary>
        public int iTotalCount
        {
            get
            {
                return this.totalCount;
            }
            set
            {
                this.totalCount = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write<AdditionStockLifted>(this.vAdditionStockLifted, 0);
            stream.Write(this.sNextId, 1);
            stream.Write(this.iTotalCount, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tags 0, 1 and 2 in the same order WriteTo writes them, and each result
            // replaces its property. The list stays null if it was null and Read returns null.
            this.vAdditionStockLifted = _is.Read<AdditionStockLifted>(this.vAdditionStockLifted, 0, false);
            this.sNextId = _is.Read(this.sNextId, 1, false);
            this.iTotalCount = _is.Read(this.iTotalCount, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<AdditionStockLifted>(this.vAdditionStockLifted, l.ej(1628062646));
            displayer.Display(this.sNextId, l.ej(1628062619));
            displayer.Display(this.iTotalCount, l.ej(1628062605));
        }

        private List<AdditionStockLifted> additionStockLiftedList;

        private string nextId = string.Empty;

        private int totalCount;
    }
}
