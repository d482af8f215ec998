/*
 * Carries a request built from a list of security code strings, two int sort selectors, a start
 * index, a wanted count and a list of int field ids. WriteTo emits them under tags 0 through 5 in
 * declaration order, ReadFrom restores each from the same tag, and Display lists them by name. The
 * tag given to a field is what links its write to its read, so both methods must keep the same
 * number for each field.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NFQuoteportfiliReq : ProtocolStruct
    {
        public NFQuoteportfiliReq()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        List<string> _vSecCode = null;
        int _eSortField = 0;
        int _eSortDir = 0;
        /// <summary>
        /// iStartIdx and iWantNum start at 0 and are sent as they stand, with no range check in
        /// this class.
        /// </summary>
        int _iStartIdx = 0;
        int _iWantNum = 0;
        /// <summary>
        /// Null by default, like vSecCode, so an unset list reaches the encoder as null.
        /// </summary>
        List<int> _vReqField = null;
		
        public List<string> vSecCode
        {
            get { return _vSecCode; }
            set { _vSecCode = value; }
        }
        public int eSortField
        {
            get { return _eSortField; }
            set { _eSortField = value; }
        }
        public int eSortDir
        {
            get { return _eSortDir; }
            set { _eSortDir = value; }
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
        public List<int> vReqField
        {
            get { return _vReqField; }
            set { _vReqField = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vSecCode, 0);
			_os.Write(eSortField, 1);
			_os.Write(eSortDir, 2);
			_os.Write(iStartIdx, 3);
			_os.Write(iWantNum, 4);
			_os.Write(vReqField, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vSecCode = _is.Read(vSecCode, 0, false);
			eSortField = _is.Read(eSortField, 1, false);
			eSortDir = _is.Read(eSortDir, 2, false);
			iStartIdx = _is.Read(iStartIdx, 3, false);
			iWantNum = _is.Read(iWantNum, 4, false);
			vReqField = _is.Read(vReqField, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vSecCode, "vSecCode");
			_ds.Display(eSortField, "eSortField");
			_ds.Display(eSortDir, "eSortDir");
			_ds.Display(iStartIdx, "iStartIdx");
			_ds.Display(iWantNum, "iWantNum");
			_ds.Display(vReqField, "vReqField");
		}
    }
}
