/*
 * Carries an int account id and a security code string, encoded under tags 0 and 1, decoded from
 * the same tags and displayed by name. The code string starts empty rather than null, so an unset
 * instance still has a string value to write.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NXMultiCommentReq : ProtocolStruct
    {
        public NXMultiCommentReq()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        int _iAccountID = 0;
        string _sSecCode = string.Empty;
		
        public int iAccountID
        {
            get { return _iAccountID; }
            set { _iAccountID = value; }
        }
        public string sSecCode
        {
            get { return _sSecCode; }
            set { _sSecCode = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iAccountID, 0);
			_os.Write(sSecCode, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iAccountID = _is.Read(iAccountID, 0, false);
			// Tag 1 here must stay paired with tag 1 in WriteTo.
			sSecCode = _is.Read(sSecCode, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iAccountID, "iAccountID");
			_ds.Display(sSecCode, "sSecCode");
		}
    }
}
