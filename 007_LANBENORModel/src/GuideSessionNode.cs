/*
 * Groups a source parameter string, a list of reply strings, and a command and sub-command pair,
 * moved through the protocol streams under tags 0 to 3 in declaration order. WriteTo, ReadFrom and
 * Display walk the fields in the same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GuideSessionNode : ProtocolStruct
    {
        public GuideSessionNode()
        {
        }
        string __sSrcParam = string.Empty;
        public string sSrcParam
        {
            get { return __sSrcParam; }
            set
            {
                __sSrcParam = value;
            }
        }

        /// <summary>
        /// Null until set or read, unlike sSrcParam, which starts as an empty string.
        /// </summary>
        List<string> __vecReply;
        public List<string> vecReply
        {
            get { return __vecReply; }
            set
            {
                __vecReply = value;
            }
        }

        /// <summary>
        /// The command and sub-command are plain ints with no range check here.
        /// </summary>
        int __iCmd;
        public int iCmd
        {
            get { return __iCmd; }
            set
            {
                __iCmd = value;
            }
        }

        int __iSubCmd;
        public int iSubCmd
        {
            get { return __iSubCmd; }
            set
            {
                __iSubCmd = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 3 follow the field order, and ReadFrom uses the same numbers, so both
            // sides must be changed together.
            _os.Write(sSrcParam, 0);
            _os.Write(vecReply, 1);
            _os.Write(iCmd, 2);
            _os.Write(iSubCmd, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSrcParam = _is.Read(sSrcParam, 0, false);
            vecReply = _is.Read(vecReply, 1, false);
            iCmd = _is.Read(iCmd, 2, false);
            iSubCmd = _is.Read(iSubCmd, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSrcParam, ("sSrcParam"));
            _ds.Display(vecReply, ("vecReply"));
            _ds.Display(iCmd, ("iCmd"));
            _ds.Display(iSubCmd, ("iSubCmd"));
        }
    }
}
