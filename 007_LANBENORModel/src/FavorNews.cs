/*
 * Describes one favorite news entry: a news ID, an integer news type, a nested NewsDesc, an
 * integer secondary type and an integer timestamp. WriteTo and ReadFrom use tags 0, 1, 3, 4 and 5,
 * skipping 2. Display prints all five fields in that same order.
 */
using System.Text;
using LANBENOR.Model;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FavorNews :  ProtocolStruct
    {
        private string _sNewsID = string.Empty;
        private int _eNewsType = default(int);
        private NewsDesc _stNewsDesc = null;
        private int _eSecType = default(int);
        /// <summary>
        /// The timestamp starts at -1 rather than zero, so an unset instance writes -1 under tag 5,
        /// and -1 is also the value passed to Read in ReadFrom.
        /// </summary>
        private int _iTimeStamp = -1;

        public FavorNews()
        {
        }

        public string sNewsID
        {
            get { return _sNewsID; }
            set { _sNewsID = value; }
        }

        public int eNewsType
        {
            get { return _eNewsType; }
            set { _eNewsType = value; }
        }

        public NewsDesc stNewsDesc
        {
            get { return _stNewsDesc; }
            set { _stNewsDesc = value; }
        }

        public int eSecType
        {
            get { return _eSecType; }
            set { _eSecType = value; }
        }

        public int iTimeStamp
        {
            get { return _iTimeStamp; }
            set { _iTimeStamp = value; }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_sNewsID, 0);
            jceos.Write(_eNewsType, 1);
            // Tag 2 is used in neither direction; the nested NewsDesc takes tag 3 and the later
            // fields follow at 4 and 5, so any new tag must be added to both WriteTo and ReadFrom.
            jceos.Write(_stNewsDesc, 3);
            jceos.Write(_eSecType, 4);
            jceos.Write(_iTimeStamp, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sNewsID = _is.Read(_sNewsID, 0, false);
            _eNewsType = _is.Read(_eNewsType, 1, false);
            _stNewsDesc = _is.Read<NewsDesc>(3, false);
            _eSecType = _is.Read(_eSecType, 4, false);
            _iTimeStamp = _is.Read(_iTimeStamp, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_sNewsID, "sNewsID");
            wos.Display(_eNewsType, "eNewsType");
            wos.Display(_stNewsDesc, "stNewsDesc");
            wos.Display(_eSecType, "eSecType");
            wos.Display(_iTimeStamp, "iTimeStamp");
        }
    }
}
