/*
 * Requests the largest bid and offer orders for one security, identified by a GUID byte array and
 * a security code. Unlike LargerOrderReq, the GUID takes tag 0 and the code tag 1, and ReadFrom
 * and Display follow that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///level2逐笔行情——最大买卖盘 
	/// </summary>
	public sealed class Level2LargestBidOfferReq : ProtocolStruct
	{
		/// <summary>
		/// No initializer, so it stays null until set or read.
		/// </summary>
		private byte[] vGuid_;
		private string sDtSecCode_ = string.Empty;
		
		public Level2LargestBidOfferReq()
		{
		}
		
		/// <summary>
		    ///guid/// </summary>
		public byte[] vGuid
		{
			get
			{
				return vGuid_;
			}
			
			set
			{
				this.vGuid_ = value;
			}
		}
		/// <summary>
		    ///证券代码/// </summary>
		public string sDtSecCode
		{
			get
			{
				return sDtSecCode_;
			}
			
			set
			{
				this.sDtSecCode_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The GUID goes first at tag 0. Swapping it with the code means changing both WriteTo
			// and ReadFrom.
			_os.Write(this.vGuid, 0);
			_os.Write(this.sDtSecCode, 1);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vGuid = _is.Read(this.vGuid, 0, false);
			this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vGuid, l.ej(1628065174));
			_ds.Display(this.sDtSecCode, l.ej(1628065587));
		}
	}
}
