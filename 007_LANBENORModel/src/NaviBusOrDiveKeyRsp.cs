/*
 * Carries a start text, a destination text and three flags, bDiffCity, bPlane and bTrain, encoded
 * under tags 0 to 4, read back from the same tags and printed by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NaviBusOrDiveKeyRsp : ProtocolStruct
    {
        public NaviBusOrDiveKeyRsp()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        string _sStart = string.Empty;
        /// <summary>
        /// Both strings start empty rather than null.
        /// </summary>
        string _sDest = string.Empty;
        /// <summary>
        /// All three flags default to true, so an instance that is never read or set reports true
        /// for each of them rather than false.
        /// </summary>
        bool _bDiffCity = true;
        bool _bPlane = true;
        bool _bTrain = true;
		
        public string sStart
        {
            get { return _sStart; }
            set { _sStart = value; }
        }
        public string sDest
        {
            get { return _sDest; }
            set { _sDest = value; }
        }
        public bool bDiffCity
        {
            get { return _bDiffCity; }
            set { _bDiffCity = value; }
        }
        public bool bPlane
        {
            get { return _bPlane; }
            set { _bPlane = value; }
        }
        public bool bTrain
        {
            get { return _bTrain; }
            set { _bTrain = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sStart, 0);
			_os.Write(sDest, 1);
			// The booleans follow the two strings on the wire at tags 2 to 4, in the same order
			// that ReadFrom and Display use.
			_os.Write(bDiffCity, 2);
			_os.Write(bPlane, 3);
			_os.Write(bTrain, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sStart = _is.Read(sStart, 0, false);
			sDest = _is.Read(sDest, 1, false);
			bDiffCity = _is.Read(bDiffCity, 2, false);
			bPlane = _is.Read(bPlane, 3, false);
			bTrain = _is.Read(bTrain, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sStart, "sStart");
			_ds.Display(sDest, "sDest");
			_ds.Display(bDiffCity, "bDiffCity");
			_ds.Display(bPlane, "bPlane");
			_ds.Display(bTrain, "bTrain");
		}
    }
}
