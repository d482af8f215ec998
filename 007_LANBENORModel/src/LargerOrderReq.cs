/*
 * Asks for a page of large orders on one security, given by a start number and a row count, and
 * carries a GUID byte array. Fields are encoded under tags 0 to 3 and decoded and displayed in the
 * same order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///大单追踪——大单订阅请求 
	/// </summary>
	public sealed class LargerOrderReq : ProtocolStruct
	{
		private string sDtSecCode_ = string.Empty;
		/// <summary>
		/// Start number and count form the paging pair: 100 and 20 ask for twenty rows beginning at
		/// start number 100.
		/// </summary>
		private int iStartxh_;
		private int iWantnum_;
		/// <summary>
		/// Raw byte array with no initializer, so it is null until set.
		/// </summary>
		private byte[] vGuid_;
		
		public LargerOrderReq()
		{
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
		/// <summary>
		    ///起始序号/// </summary>
		public int iStartxh
		{
			get
			{
				return iStartxh_;
			}
			
			set
			{
				this.iStartxh_ = value;
			}
		}
		/// <summary>
		    ///请求条数/// </summary>
		public int iWantnum
		{
			get
			{
				return iWantnum_;
			}
			
			set
			{
				this.iWantnum_ = value;
			}
		}
		/// <summary>
		    ///Guid/// </summary>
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
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sDtSecCode, 0);
			_os.Write(this.iStartxh, 1);
			_os.Write(this.iWantnum, 2);
			_os.Write(this.vGuid, 3);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
			this.iStartxh = _is.Read(this.iStartxh, 1, false);
			this.iWantnum = _is.Read(this.iWantnum, 2, false);
			// The byte array is replaced by whatever the stream yields for tag 3.
			this.vGuid = _is.Read(this.vGuid, 3, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sDtSecCode, l.ej(1628065587));
			_ds.Display(this.iStartxh, l.ej(1628064928));
			_ds.Display(this.iWantnum, l.ej(1628064913));
			_ds.Display(this.vGuid, l.ej(1628065174));
		}
	}
}
