/*
 * Describes one code entry: a code string, a long timestamp, an integer status and an integer
 * account id. WriteTo emits them under tags 0 to 3, ReadFrom restores them from the same tags, and
 * Display prints them by property name. DtGlodenStockConverCodeList, further on, sends lists of
 * these records.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtGlodenStockConverCode : ProtocolStruct
	{
		public DtGlodenStockConverCode()
		{
		}
		private string converCode = string.Empty;
		public string sConverCode
		{
			get
			{
				return this.converCode;
			}
			set
			{
				this.converCode = value;
			}
		}
		/// <summary>
		/// Stored as a raw long; the class does not state or check what unit the stamp uses.
		/// </summary>
		private long codeTimeStamp;
		public long lCodeTimeStamp
		{
			get
			{
				return this.codeTimeStamp;
			}
			set
			{
				this.codeTimeStamp = value;
			}
		}
		private int status;
		public int iStatus
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}
		private int accountId;
		public int iAccountId
		{
			get
			{
				return this.accountId;
			}
			set
			{
				this.accountId = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sConverCode, 0);
			stream.Write(this.lCodeTimeStamp, 1);
			stream.Write(this.iStatus, 2);
			stream.Write(this.iAccountId, 3);
		}
		/// <summary>
		/// Reading in tag order 0 to 3 mirrors WriteTo; adding a field means giving it tag 4 in all
		/// three methods.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sConverCode = _is.Read(this.sConverCode, 0, false);
			this.lCodeTimeStamp = _is.Read(this.lCodeTimeStamp, 1, false);
			this.iStatus = _is.Read(this.iStatus, 2, false);
			this.iAccountId = _is.Read(this.iAccountId, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sConverCode, "sConverCode");
			procketProtocolDisplayer.Display(this.lCodeTimeStamp, "lCodeTimeStamp");
			procketProtocolDisplayer.Display(this.iStatus, "iStatus");
			procketProtocolDisplayer.Display(this.iAccountId, "iAccountId");
		}
	}
}
