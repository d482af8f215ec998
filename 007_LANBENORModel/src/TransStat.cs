/*
 * Wraps one list of TransStatDesc entries under tag 0. WriteTo encodes it, ReadFrom decodes it and
 * Display prints it. TransStatRsp holds two of these.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{

    public sealed class TransStat : ProtocolStruct
    {
        //List of TransStatDesc
        public TransStat()
        {
        }




        /// <summary>
        /// Null until it is set or decoded. ReadFrom passes the current list into the read call
        /// together with the tag.
        /// </summary>
        private List<TransStatDesc> _vTransStatDesc;

        public List<TransStatDesc> vTransStatDesc
        {
            get { return _vTransStatDesc; }
            set { _vTransStatDesc = value; }
        }


        #region ProtocolStruct override methods

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);

            _os.Write(vTransStatDesc, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vTransStatDesc = _is.Read<TransStatDesc>(vTransStatDesc, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vTransStatDesc, "vTransStatDesc");
        }

        #endregion
    }
}
