/*
 * Describes a request for news ids for one security code, made of two strings, an int news type
 * and three boolean flags, and moves it through the tagged protocol stream. Fields go out and come
 * back in a fixed order with tags 0 through 5. WriteTo, ReadFrom and Display all use that order. A
 * request built without setting anything encodes as two empty strings, news type 0, two false
 * flags, and bGetFromDb as true.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecNewsIdListReq : ProtocolStruct
	{
		private string dtSecCode = string.Empty;

		/// <summary>
		/// Empty by default, so a request that never sets it sends an empty string in tag 2 rather
		/// than null.
		/// </summary>
		private string curNewestId = string.Empty;

		private int newsType;

		private bool forceUpdate;

		private bool getIncrementRsp;

		/// <summary>
		/// This is the only flag that defaults to true. Callers who want it off must set bGetFromDb
		/// explicitly.
		/// </summary>
		private bool getFromDb = true;

		public string sDtSecCode
		{
			get
			{
				return this.dtSecCode;
			}
			set
			{
				this.dtSecCode = value;
			}
		}

		public int eNewsType
		{
			get
			{
				return this.newsType;
			}
			set
			{
				this.newsType = value;
			}
		}

		public string sCurNewestId
		{
			get
			{
				return this.curNewestId;
			}
			set
			{
				this.curNewestId = value;
			}
		}

		public bool bForceUpdate
		{
			get
			{
				return this.forceUpdate;
			}
			set
			{
				this.forceUpdate = value;
			}
		}

		public bool bGetIncrementRsp
		{
			get
			{
				return this.getIncrementRsp;
			}
			set
			{
				this.getIncrementRsp = value;
			}
		}

		public bool bGetFromDb
		{
			get
			{
				return this.getFromDb;
			}
			set
			{
				this.getFromDb = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.sDtSecCode, 0);
			protocolEncodeStream.Write(this.eNewsType, 1);
			protocolEncodeStream.Write(this.sCurNewestId, 2);
			protocolEncodeStream.Write(this.bForceUpdate, 3);
			protocolEncodeStream.Write(this.bGetIncrementRsp, 4);
			protocolEncodeStream.Write(this.bGetFromDb, 5);
		}

		/// <summary>
		/// Each read passes the current field value in and stores the result. The order follows
		/// tags 0 to 5, exactly as WriteTo emits them.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
			this.eNewsType = _is.Read(this.eNewsType, 1, false);
			this.sCurNewestId = _is.Read(this.sCurNewestId, 2, false);
			this.bForceUpdate = _is.Read(this.bForceUpdate, 3, false);
			this.bGetIncrementRsp = _is.Read(this.bGetIncrementRsp, 4, false);
			this.bGetFromDb = _is.Read(this.bGetFromDb, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sDtSecCode, l.ej(1628065587));
			protocolDisplayer.Display(this.eNewsType, l.ej(1628056756));
			protocolDisplayer.Display(this.sCurNewestId, l.ej(1628126749));
			protocolDisplayer.Display(this.bForceUpdate, l.ej(1628126730));
			protocolDisplayer.Display(this.bGetIncrementRsp, l.ej(1628126967));
			protocolDisplayer.Display(this.bGetFromDb, l.ej(1628079575));
		}
	}
}
