/*
 * Wraps a list of AnnoucementType items as tag 0, so a whole set of label and id pairs travels as
 * one struct.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AnnoucementTypeList : ProtocolStruct
    {
        public AnnoucementTypeList()
        {
        }
        /// <summary>
        /// Null until assigned or read; each element is an AnnoucementType with its own label and
        /// id.
        /// </summary>
        private List<AnnoucementType> __vItem = default(List<AnnoucementType>);
        /// <summary>
        /// Property for vItem.
        /// </summary>
        public List<AnnoucementType> vItem
        {
            get { return __vItem; }
            set { __vItem = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The whole list goes out under the single tag 0.
            _os.Write(vItem, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vItem = _is.Read(vItem, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vItem, "vItem");
        }
    }
}
