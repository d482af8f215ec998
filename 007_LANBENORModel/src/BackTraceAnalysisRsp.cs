/*
 * Defines two protocol records. BackTraceAnalysisRsp carries a list of StockBackTraceRst under tag
 * 0. BackTraceRs carries six floats, in three pairs named for 5, 10 and 15, under tags 0 to 5.
 * Within each record, WriteTo, ReadFrom and Display use the same field order and tags. Neither
 * record refers to the other in this code.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class BackTraceAnalysisRsp : ProtocolStruct
	{
		/// <summary>
		/// No initializer, so the list is null until a setter or ReadFrom assigns it.
		/// </summary>
		private List<StockBackTraceRst> _vtStockBackTraceRst;

		public List<StockBackTraceRst> vtStockBackTraceRst
		{
			get
			{
				return this._vtStockBackTraceRst;
			}
			set
			{
				this._vtStockBackTraceRst = value;
			}
		}

		public BackTraceAnalysisRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			(new ProtocolEncodeStream(es)).Write<StockBackTraceRst>(this.vtStockBackTraceRst, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list is passed with tag 0, and the returned list replaces the field.
			this.vtStockBackTraceRst = _is.Read<StockBackTraceRst>(this.vtStockBackTraceRst, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			(new ProtocolDisplayer(_os, _level)).Display<StockBackTraceRst>(this.vtStockBackTraceRst, "vtStockBackTraceRst");
		}
	}
	/// <summary>
	/// Tags alternate within each pair: fAvgInc5 is 0 and fProbaInc5 is 1, then the 10 pair takes 2
	/// and 3 and the 15 pair takes 4 and 5.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public sealed class BackTraceRs : ProtocolStruct
	{
		private float _fAvgInc5;

		private float _fProbaInc5;

		private float _fAvgInc10;

		private float _fProbaInc10;

		private float _fAvgInc15;

		private float _fProbaInc15;

		public float fAvgInc5
		{
			get
			{
				return this._fAvgInc5;
			}
			set
			{
				this._fAvgInc5 = value;
			}
		}

		public float fProbaInc5
		{
			get
			{
				return this._fProbaInc5;
			}
			set
			{
				this._fProbaInc5 = value;
			}
		}

		public float fAvgInc10
		{
			get
			{
				return this._fAvgInc10;
			}
			set
			{
				this._fAvgInc10 = value;
			}
		}

		public float fProbaInc10
		{
			get
			{
				return this._fProbaInc10;
			}
			set
			{
				this._fProbaInc10 = value;
			}
		}

		public float fAvgInc15
		{
			get
			{
				return this._fAvgInc15;
			}
			set
			{
				this._fAvgInc15 = value;
			}
		}

		public float fProbaInc15
		{
			get
			{
				return this._fProbaInc15;
			}
			set
			{
				this._fProbaInc15 = value;
			}
		}

		public BackTraceRs()
		{
		}

		/// <summary>
		/// A new ProtocolEncodeStream is built over the passed stream, and all six floats go
		/// through it in tag order.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.fAvgInc5, 0);
			os.Write(this.fProbaInc5, 1);
			os.Write(this.fAvgInc10, 2);
			os.Write(this.fProbaInc10, 3);
			os.Write(this.fAvgInc15, 4);
			os.Write(this.fProbaInc15, 5);
		}

		/// <summary>
		/// Each float is read back from the same tag it was written under; for example, fProbaInc10
		/// comes from tag 3.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.fAvgInc5 = _is.Read(this.fAvgInc5, 0, false);
			this.fProbaInc5 = _is.Read(this.fProbaInc5, 1, false);
			this.fAvgInc10 = _is.Read(this.fAvgInc10, 2, false);
			this.fProbaInc10 = _is.Read(this.fProbaInc10, 3, false);
			this.fAvgInc15 = _is.Read(this.fAvgInc15, 4, false);
			this.fProbaInc15 = _is.Read(this.fProbaInc15, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display(this.fAvgInc5, "fAvgInc5");
			_params.Display(this.fProbaInc5, "fProbaInc5");
			_params.Display(this.fAvgInc10, "fAvgInc10");
			_params.Display(this.fProbaInc10, "fProbaInc10");
			_params.Display(this.fAvgInc15, "fAvgInc15");
			_params.Display(this.fProbaInc15, "fProbaInc15");
		}
	}
}
