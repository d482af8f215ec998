/*
 * Wraps a list of WindCodeDesc entries and moves it through the protocol streams as a single field
 * under tag 0, with Display printing it under its name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WindCodeRsp : ProtocolStruct
    {
         public WindCodeRsp()
        {
        }

        /// <summary>
        /// No initializer: the list is null on a new instance until it is assigned or filled by
        /// ReadFrom.
        /// </summary>
        private List<WindCodeDesc> _vWindCodeDesc;

        public List<WindCodeDesc> vWindCodeDesc
        {
            get
            {
                return this._vWindCodeDesc;
            }
            set
            {
                this._vWindCodeDesc = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vWindCodeDesc, 0);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list value, even when null, selects the List<WindCodeDesc> overload of
            // Read by its static type.
            vWindCodeDesc = _is.Read(vWindCodeDesc, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vWindCodeDesc, "vWindCodeDesc");
        }
    }
}
