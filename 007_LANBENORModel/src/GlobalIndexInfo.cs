/*
 * Describes one index as three strings, three doubles and two ints. WriteTo writes them at tags 0
 * through 7 in declaration order, ReadFrom decodes the same tags in the same order, and Display
 * prints them in that order.
 */
using System.Runtime.CompilerServices;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GlobalIndexInfo : ProtocolStruct
    {
        string _sGlIndexCode = string.Empty;
        string _sGlIndexAbbrevia = string.Empty;
        string _sGlIndexName = string.Empty;
        /// <summary>
        /// Although these three fields carry the i prefix, they are double, and their Read calls
        /// pass double values.
        /// </summary>
        double _iGlIndexPoint = 0;
        double _iGlIncreasePoint = 0;
        double _iGlIncreasePCT = 0;
        /// <summary>
        /// The last two fields are plain ints with no range checks.
        /// </summary>
        int _eE_GL_INDEX_TYPE = 0;
        int _iTpFlag = 0;

        public GlobalIndexInfo()
        {
        }

        public string sGlIndexCode
        {
            get { return _sGlIndexCode; }
            set { _sGlIndexCode = value; }
        }

        public string sGlIndexAbbrevia
        {
            get { return _sGlIndexAbbrevia; }
            set { _sGlIndexAbbrevia = value; }
        }

        public string sGlIndexName
        {
            get { return _sGlIndexName; }
            set { _sGlIndexName = value; }
        }

        public double iGlIndexPoint
        {
            get { return _iGlIndexPoint; }
            set { _iGlIndexPoint = value; }
        }

        public double iGlIncreasePoint
        {
            get { return _iGlIncreasePoint; }
            set { _iGlIncreasePoint = value; }
        }

        public double iGlIncreasePCT
        {
            get { return _iGlIncreasePCT; }
            set { _iGlIncreasePCT = value; }
        }

        public int eE_GL_INDEX_TYPE
        {
            get { return _eE_GL_INDEX_TYPE; }
            set { _eE_GL_INDEX_TYPE = value; }
        }

        public int iTpFlag
        {
            get { return _iTpFlag; }
            set { _iTpFlag = value; }
        }

        /// <summary>
        /// Tags 0 to 7 follow declaration order and must match ReadFrom exactly.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sGlIndexCode, 0);
            _es.Write(sGlIndexAbbrevia, 1);
            _es.Write(sGlIndexName, 2);
            _es.Write(iGlIndexPoint, 3);
            _es.Write(iGlIncreasePoint, 4);
            _es.Write(iGlIncreasePCT, 5);
            _es.Write(eE_GL_INDEX_TYPE, 6);
            _es.Write(iTpFlag, 7);
        }

        /// <summary>
        /// All eight fields are read with the flag false. Each call passes the current value, whose
        /// type selects the Read that is used.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sGlIndexCode = _is.Read(sGlIndexCode, 0, false);
            sGlIndexAbbrevia = _is.Read(sGlIndexAbbrevia, 1, false);
            sGlIndexName = _is.Read(sGlIndexName, 2, false);
            iGlIndexPoint = _is.Read(iGlIndexPoint, 3, false);
            iGlIncreasePoint = _is.Read(iGlIncreasePoint, 4, false);
            iGlIncreasePCT = _is.Read(iGlIncreasePCT, 5, false);
            eE_GL_INDEX_TYPE = _is.Read(eE_GL_INDEX_TYPE, 6, false);
            iTpFlag = _is.Read(iTpFlag, 7, false);
        }

        /// <summary>
        /// Fields are printed in tag order, from tag 0 to tag 7.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sGlIndexCode, "sGlIndexCode");
            _ds.Display(sGlIndexAbbrevia, "sGlIndexAbbrevia");
            _ds.Display(sGlIndexName, "sGlIndexName");
            _ds.Display(iGlIndexPoint, "iGlIndexPoint");
            _ds.Display(iGlIncreasePoint, "iGlIncreasePoint");
            _ds.Display(iGlIncreasePCT, "iGlIncreasePCT");
            _ds.Display(eE_GL_INDEX_TYPE, "eE_GL_INDEX_TYPE");
            _ds.Display(iTpFlag, "iTpFlag");
        }
    } // class GlobalIndexInfo
}
