/*
 * Carries a key string and its version number through the protocol stream. WriteTo and ReadFrom
 * pair each field with the same tag, and Display prints both fields under their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserEncryptKey : ProtocolStruct
	{

		public UserEncryptKey()
		{
		}
		private string sEncryptKey_= string.Empty; // 用于加密通信的密钥
		public string sEncryptKey
		{
			get{ return sEncryptKey_; }
			set{ sEncryptKey_ = value; }
		}
		
		private int iVersion_= 0; // 密钥版本，客户端用于区分不同版本的密钥数据
		public int iVersion
		{
			get{ return iVersion_; }
			set{ iVersion_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// Tags here start at 1, not 0, so a reader of this struct must use tags 1 and 2 to
			// match.
			_os.Write(this.sEncryptKey, 1);
			_os.Write(this.iVersion, 2);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sEncryptKey = _is.Read(this.sEncryptKey, 1, false);
			this.iVersion = _is.Read(this.iVersion, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sEncryptKey, "sEncryptKey");
			_ds.Display(this.iVersion, "iVersion");
		}
	}
}
