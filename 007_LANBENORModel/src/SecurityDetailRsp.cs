/*
 * Response that gathers detail for a security: a ShareholderGraph, a RelatedSecurities struct, a
 * list of ManagerItem and a list of SeasonRelatedSecurities. WriteTo writes the two structs at
 * tags 0 and 1 and the two lists at tags 2 and 3. ReadFrom reads them back in the same tag order,
 * and Display hands each to the generic displayer overload with its name. All four members are
 * reference types with no initialiser, so a new instance holds only nulls until they are assigned
 * or decoded.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SecurityDetailRsp : ProtocolStruct
    {
        private ShareholderGraph stShareholderGraphField;
        private RelatedSecurities stRelatedSecuritiesField;
        private List<ManagerItem> vManagerItemsField;
        private List<SeasonRelatedSecurities> vSeasonRelatedSecuritiesField;
        public SecurityDetailRsp()
        {
        }

        public ShareholderGraph stShareholderGraph
        {
            get
            {
                return this.stShareholderGraphField;
            }
            set
            {
                this.stShareholderGraphField = value;
            }
        }

        public RelatedSecurities stRelatedSecurities
        {
            get
            {
                return this.stRelatedSecuritiesField;
            }
            set
            {
                this.stRelatedSecuritiesField = value;
            }
        }

        public List<ManagerItem> vManagerItems
        {
            get
            {
                return this.vManagerItemsField;
            }
            set
            {
                this.vManagerItemsField = value;
            }
        }

        public List<SeasonRelatedSecurities> vSeasonRelatedSecurities
        {
            get
            {
                return this.vSeasonRelatedSecuritiesField;
            }
            set
            {
                this.vSeasonRelatedSecuritiesField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stShareholderGraph, 0);
            stream.Write(this.stRelatedSecurities, 1);
            // Each list goes out as one generic Write call at its own tag, after the two structs.
            stream.Write<ManagerItem>(this.vManagerItems, 2);
            stream.Write<SeasonRelatedSecurities>(this.vSeasonRelatedSecurities, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Struct members are read without passing the current value, so the returned object
            // replaces whatever was assigned before ReadFrom ran.
            this.stShareholderGraph = _is.Read<ShareholderGraph>(0, false);
            this.stRelatedSecurities = _is.Read<RelatedSecurities>(1, false);
            // List members, by contrast, pass the current list into Read and store the list it
            // returns, for tags 2 and 3.
            this.vManagerItems = _is.Read<ManagerItem>(this.vManagerItems, 2, false);
            this.vSeasonRelatedSecurities = _is.Read<SeasonRelatedSecurities>(this.vSeasonRelatedSecurities, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<ShareholderGraph>(this.stShareholderGraph, "stShareholderGraph");
            displayer.Display<RelatedSecurities>(this.stRelatedSecurities, "stRelatedSecurities");
            displayer.Display<ManagerItem>(this.vManagerItems, "vManagerItems");
            displayer.Display<SeasonRelatedSecurities>(this.vSeasonRelatedSecurities, "vSeasonRelatedSecurities");
        }
    }
}
