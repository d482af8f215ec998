/*
 * Carries a request as four integers and two flags, with the integers defaulting to zero and the
 * flags to true. WriteTo encodes them in declaration order at tags 0 through 5, ReadFrom decodes
 * the same tags back into the properties, and Display hands each one to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopBlockReq : ProtocolStruct
	{
		private int _iDate = 0;
		private int _iWantNum = 0;
		private int _eBlockCalcType = 0;
		private int _eBlockType = 0;
		/// <summary>
		/// Both flags start true, so a request built without setting them encodes true at tags 4
		/// and 5.
		/// </summary>
		private bool _bSt = true;
		private bool _bNew = true;
		public int iDate
		{
			get
			{
				return this._iDate;
			}
			set
			{
				this._iDate = value;
			}
		}
		public int iWantNum
		{
			get
			{
				return this._iWantNum;
			}
			set
			{
				this._iWantNum = value;
			}
		}
		public int eBlockCalcType
		{
			get
			{
				return this._eBlockCalcType;
			}
			set
			{
				this._eBlockCalcType = value;
			}
		}
		public int eBlockType
		{
			get
			{
				return this._eBlockType;
			}
			set
			{
				this._eBlockType = value;
			}
		}
		public bool bSt
		{
			get
			{
				return this._bSt;
			}
			set
			{
				this._bSt = value;
			}
		}
		public bool bNew
		{
			get
			{
				return this._bNew;
			}
			set
			{
				this._bNew = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iDate, 0);
			_os.Write(this.iWantNum, 1);
			_os.Write(this.eBlockCalcType, 2);
			_os.Write(this.eBlockType, 3);
			_os.Write(this.bSt, 4);
			_os.Write(this.bNew, 5);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iDate = _is.Read(this.iDate, 0, false);
			this.iWantNum = _is.Read(this.iWantNum, 1, false);
			this.eBlockCalcType = _is.Read(this.eBlockCalcType, 2, false);
			this.eBlockType = _is.Read(this.eBlockType, 3, false);
			// The flags are read through the object overload and cast back to bool, and the cast
			// throws InvalidCastException if the decoder returns anything other than a boxed bool.
			this.bSt = (bool)_is.Read((object)this.bSt, 4, false);
			this.bNew = (bool)_is.Read((object)this.bNew, 5, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iDate, l.ej(1628073872));
			_ds.Display(this.iWantNum, l.ej(1628062191));
			_ds.Display(this.eBlockCalcType, l.ej(1628097112));
			_ds.Display(this.eBlockType, l.ej(1628073295));
			_ds.Display(this.bSt, l.ej(1628051806));
			_ds.Display(this.bNew, l.ej(1628051796));
		}
	}
}
