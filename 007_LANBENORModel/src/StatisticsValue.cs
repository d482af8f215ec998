/*
 * Protocol struct with three ints, iSceneID, iCmdID and iSubCmdID, written and read under tags 0,
 * 1 and 2 in that order and printed with matching labels by Display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StatisticsValue : ProtocolStruct
    {
        /// <summary>
        /// All three start at zero, so a new object sends zeros until a caller sets them.
        /// </summary>
        private int _iSceneID;
        private int _iCmdID;
        private int _iSubCmdID;
        public StatisticsValue()
        {
        }

        public int iSceneID
        {
            get
            {
                return _iSceneID;
            }
            set
            {
                _iSceneID = value;
            }
        }

        public int iCmdID
        {
            get
            {
                return _iCmdID;
            }
            set
            {
                _iCmdID = value;
            }
        }

        public int iSubCmdID
        {
            get
            {
                return _iSubCmdID;
            }
            set
            {
                _iSubCmdID = value;
            }
        }


        /// <summary>
        /// The tag numbers must stay the same as in ReadFrom so each int is restored to the field
        /// it came from.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSceneID, 0);
            _os.Write(iCmdID, 1);
            _os.Write(iSubCmdID, 2);
        }

        /// <summary>
        /// Each current value is passed in with its tag and replaced by the decoded one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSceneID = _is.Read(iSceneID, 0, false);
            iCmdID = _is.Read(iCmdID, 1, false);
            iSubCmdID = _is.Read(iSubCmdID, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iSceneID, "iSceneID");
            _ds.Display(iCmdID, "iCmdID");
            _ds.Display(iSubCmdID, "iSubCmdID");
        }
    }
  
}
