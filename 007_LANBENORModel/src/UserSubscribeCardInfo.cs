/*
 * Maps integer card ids to lists of UserSubscribeCardNode and carries that dictionary as one
 * protocol field under tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserSubscribeCardInfo : ProtocolStruct
    {
        public UserSubscribeCardInfo()
        {
        }
        /// <summary>
        /// Null by default. Each UserSubscribeCardNode also stores an iCardID of its own, which
        /// this class does not compare with the dictionary key it sits under.
        /// </summary>
        Dictionary<int, List<UserSubscribeCardNode>> _mapCardID2CardNodes = null;
        public Dictionary<int, List<UserSubscribeCardNode>> mapCardID2CardNodes
        {
            get {return _mapCardID2CardNodes;}
            set { _mapCardID2CardNodes = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._mapCardID2CardNodes, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mapCardID2CardNodes = _is.Read(mapCardID2CardNodes, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_mapCardID2CardNodes, "mapCardID2CardNodes");
        }
    }
}
