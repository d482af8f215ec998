/*
 * Wraps one AdditionStockLifted record under tag 0 so it can be encoded, decoded and displayed as
 * a ProtocolStruct. The record's own fields are laid out by AdditionStockLifted.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionLiftedRsp : ProtocolStruct
    {
        public AdditionLiftedRsp()
        {
        }

        public AdditionStockLifted stAdditionStockLifted
        {
            get
            {
                return this.additionStockLifted;
            }
            set
            {
                this.additionStockLifted = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.stAdditionStockLifted, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the value fields, Read is given only the type and tag here. The returned
            // object replaces the field, which is null on a new instance.
            this.stAdditionStockLifted = _is.Read<AdditionStockLifted>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<AdditionStockLifted>(this.stAdditionStockLifted, l.ej(1628062331));
        }

        private AdditionStockLifted additionStockLifted;
    }
}
