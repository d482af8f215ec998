/*
 * Describes one entry with a security code, a name, a message, two float prices, an int point
 * value, an int status selector, an int status list and an eMultiType int. The nine fields map to
 * tags 0 through 8 in declaration order in both WriteTo and ReadFrom, and Display prints them in
 * that order. NXMultiDetailRsp holds a list of these entries, so a change to this layout changes
 * what that response carries.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NXMultiRsp : ProtocolStruct
    {
        public NXMultiRsp()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        string _sSecCode = string.Empty;
        /// <summary>
        /// The three strings start empty and vStatus starts null, so an unset instance passes empty
        /// text but a null list to the encoder.
        /// </summary>
        string _sSecName = string.Empty;
        string _sOperaterMsg = string.Empty;
        /// <summary>
        /// Both prices are float and start at 0.0f, and the class keeps no rule that fLowPrice is
        /// below fHighPrice.
        /// </summary>
        float _fHighPrice = 0.0f;
        float _fLowPrice = 0.0f;
        int _iOperaterPoint = 0;
        int _eSecStatus = 0;
        List<int> _vStatus = null;
        int _eMultiType = 0;
		
        public string sSecCode
        {
            get { return _sSecCode; }
            set { _sSecCode = value; }
        }
        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }
        public string sOperaterMsg
        {
            get { return _sOperaterMsg; }
            set { _sOperaterMsg = value; }
        }
        public float fHighPrice
        {
            get { return _fHighPrice; }
            set { _fHighPrice = value; }
        }
        public float fLowPrice
        {
            get { return _fLowPrice; }
            set { _fLowPrice = value; }
        }
        public int iOperaterPoint
        {
            get { return _iOperaterPoint; }
            set { _iOperaterPoint = value; }
        }
        public int eSecStatus
        {
            get { return _eSecStatus; }
            set { _eSecStatus = value; }
        }
        public List<int> vStatus
        {
            get { return _vStatus; }
            set { _vStatus = value; }
        }
        public int eMultiType
        {
            get { return _eMultiType; }
            set { _eMultiType = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sSecCode, 0);
			_os.Write(sSecName, 1);
			_os.Write(sOperaterMsg, 2);
			_os.Write(fHighPrice, 3);
			_os.Write(fLowPrice, 4);
			_os.Write(iOperaterPoint, 5);
			_os.Write(eSecStatus, 6);
			_os.Write(vStatus, 7);
			_os.Write(eMultiType, 8);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSecCode = _is.Read(sSecCode, 0, false);
			sSecName = _is.Read(sSecName, 1, false);
			sOperaterMsg = _is.Read(sOperaterMsg, 2, false);
			fHighPrice = _is.Read(fHighPrice, 3, false);
			fLowPrice = _is.Read(fLowPrice, 4, false);
			iOperaterPoint = _is.Read(iOperaterPoint, 5, false);
			eSecStatus = _is.Read(eSecStatus, 6, false);
			vStatus = _is.Read(vStatus, 7, false);
			// eMultiType comes last at tag 8, after the list at tag 7, so a new field would need a
			// tag above 8 to leave the existing pairs unchanged.
			eMultiType = _is.Read(eMultiType, 8, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(sSecName, "sSecName");
			_ds.Display(sOperaterMsg, "sOperaterMsg");
			_ds.Display(fHighPrice, "fHighPrice");
			_ds.Display(fLowPrice, "fLowPrice");
			_ds.Display(iOperaterPoint, "iOperaterPoint");
			_ds.Display(eSecStatus, "eSecStatus");
			_ds.Display(vStatus, "vStatus");
			_ds.Display(eMultiType, "eMultiType");
		}
    }
}
