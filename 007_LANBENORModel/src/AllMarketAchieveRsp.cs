/*
 * Carries a date range and a list of AchieveBase records through the tagged protocol streams.
 * WriteTo emits iDateBegin, iDateEnd and vAchieveBase under tags 0, 1 and 2, and ReadFrom reads
 * them back under the same tags. Display hands each field, with its name, to a ProtocolDisplayer
 * built over the given StringBuilder and level.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AllMarketAchieveRsp : ProtocolStruct
    {
        public AllMarketAchieveRsp()
        {
        }
        private int __iDateBegin = 0;
        /// <summary>
        /// Property for iDateBegin.
        /// </summary>
        public int iDateBegin
        {
            get { return __iDateBegin; }
            set { __iDateBegin = value; }
        }
        private int __iDateEnd = 0;
        /// <summary>
        /// Property for iDateEnd.
        /// </summary>
        public int iDateEnd
        {
            get { return __iDateEnd; }
            set { __iDateEnd = value; }
        }
        /// <summary>
        /// Starts as null, unlike the two int fields that start at 0, so reading it before ReadFrom
        /// or an assignment gives null.
        /// </summary>
        private List<AchieveBase> __vAchieveBase = default(List<AchieveBase>);
        /// <summary>
        /// Property for vAchieveBase.
        /// </summary>
        public List<AchieveBase> vAchieveBase
        {
            get { return __vAchieveBase; }
            set { __vAchieveBase = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The incoming stream is wrapped, not written to directly; each field below goes out
            // under its tag in ascending order.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iDateBegin, 0);
            _os.Write(iDateEnd, 1);
            _os.Write(vAchieveBase, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current property value is passed in as the first argument, and the result
            // overwrites the property.
            iDateBegin = _is.Read(iDateBegin, 0, false);
            iDateEnd = _is.Read(iDateEnd, 1, false);
            vAchieveBase = _is.Read(vAchieveBase, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDateBegin, "iDateBegin");
            _ds.Display(iDateEnd, "iDateEnd");
            _ds.Display(vAchieveBase, "vAchieveBase");
        }
    }
}
