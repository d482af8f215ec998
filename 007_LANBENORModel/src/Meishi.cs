/*
 * Defines two small tagged protocol records that each pair an integer with a name string:
 * MeishiInfoNode holds iCode and sName, and MeishiVoteNode holds iVoteCount and sName. Both write
 * the integer at tag 0 and the string at tag 1, read them back by the same tags, and print them by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
namespace LANBENOR.Model
{
    public sealed class MeishiInfoNode : ProtocolStruct
    {
        int _iCode;

        /// <summary>
        /// Starts as string.Empty, so sName is non-null until a caller or ReadFrom replaces it.
        /// </summary>
        string _sName = string.Empty;

        public int iCode
        {
            get { return _iCode; }
            set { _iCode = value; }
        }

        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iCode, 0);
            _os.Write(sName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iCode = _is.Read(iCode, 0, false);
            sName = _is.Read(sName, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iCode, "iCode");
            _ds.Display(sName, "sName");
        }
    }
    public sealed class MeishiVoteNode : ProtocolStruct
    {
        /// <summary>
        /// Held as a plain int with no range check; the setter accepts any int, negatives included.
        /// </summary>
        int _iVoteCount;

        string _sName = string.Empty;

        public int iVoteCount
        {
            get { return _iVoteCount; }
            set { _iVoteCount = value; }
        }

        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iVoteCount, 0);
            _os.Write(sName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Same tag layout as MeishiInfoNode, with the int at tag 0 and the string at tag 1.
            iVoteCount = _is.Read(iVoteCount, 0, false);
            sName = _is.Read(sName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iVoteCount, "iVoteCount");
            _ds.Display(sName, "sName");
        }
    }
}
