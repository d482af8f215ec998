/*
 * Carries a request of six ints: an account id, a start index, a wanted count and three selectors
 * named eMultiType, eSortType and eSortDirection. WriteTo encodes them under tags 0 through 5 in
 * declaration order, ReadFrom decodes each from the same tag, and Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NXMultiReq : ProtocolStruct
    {
        public NXMultiReq()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        int _iAccountID = 0;
        /// <summary>
        /// iStartIdx and iWantNum both default to 0 and are passed through as set. The class does
        /// no range or sign checks, so a start of 20 with a count of 10, for example, is sent
        /// exactly as 20 and 10.
        /// </summary>
        int _iStartIdx = 0;
        int _iWantNum = 0;
        int _eMultiType = 0;
        int _eSortType = 0;
        int _eSortDirection = 0;
		
        public int iAccountID
        {
            get { return _iAccountID; }
            set { _iAccountID = value; }
        }
        public int iStartIdx
        {
            get { return _iStartIdx; }
            set { _iStartIdx = value; }
        }
        public int iWantNum
        {
            get { return _iWantNum; }
            set { _iWantNum = value; }
        }
        public int eMultiType
        {
            get { return _eMultiType; }
            set { _eMultiType = value; }
        }
        public int eSortType
        {
            get { return _eSortType; }
            set { _eSortType = value; }
        }
        public int eSortDirection
        {
            get { return _eSortDirection; }
            set { _eSortDirection = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iAccountID, 0);
			_os.Write(iStartIdx, 1);
			_os.Write(iWantNum, 2);
			_os.Write(eMultiType, 3);
			_os.Write(eSortType, 4);
			_os.Write(eSortDirection, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read gets the current value and its tag, and the returned value replaces the
			// field.
			iAccountID = _is.Read(iAccountID, 0, false);
			iStartIdx = _is.Read(iStartIdx, 1, false);
			iWantNum = _is.Read(iWantNum, 2, false);
			eMultiType = _is.Read(eMultiType, 3, false);
			eSortType = _is.Read(eSortType, 4, false);
			eSortDirection = _is.Read(eSortDirection, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iAccountID, "iAccountID");
			_ds.Display(iStartIdx, "iStartIdx");
			_ds.Display(iWantNum, "iWantNum");
			_ds.Display(eMultiType, "eMultiType");
			_ds.Display(eSortType, "eSortType");
			_ds.Display(eSortDirection, "eSortDirection");
		}
    }
}
