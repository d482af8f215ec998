/*
 * Response combining a list of SecValuation entries with four description strings and an integer
 * update time. WriteTo writes the list under tag 0 and the scalars under tags 1 to 5, ReadFrom
 * mirrors those tags, and Display prints all six in tag order. The same iUpdateTime, sPlatePb and
 * sPlatePe fields appear in RelateStocksSimpleFinanceAnalysisRsp, with the same l.ej arguments in
 * Display but different tags.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelaSecValuationRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until set or decoded, while every string field here starts empty.
		/// </summary>
		private System.Collections.Generic.List<SecValuation> secValuations;
		private string peDesc = string.Empty;
		private string pbDesc = string.Empty;
		/// <summary>
		/// Defaults to 0 and is written under tag 3, between the two description strings and the
		/// two plate strings.
		/// </summary>
		private int updateTime;
		private string platePb = string.Empty;
		private string platePe = string.Empty;
		public RelaSecValuationRsp()
		{
		}
		public System.Collections.Generic.List<SecValuation> vtSecValuation
		{
			get
			{
				return this.secValuations;
			}
			set
			{
				this.secValuations = value;
			}
		}
		public string sPeDesc
		{
			get
			{
				return this.peDesc;
			}
			set
			{
				this.peDesc = value;
			}
		}
		public string sPbDesc
		{
			get
			{
				return this.pbDesc;
			}
			set
			{
				this.pbDesc = value;
			}
		}
		public int iUpdateTime
		{
			get
			{
				return this.updateTime;
			}
			set
			{
				this.updateTime = value;
			}
		}
		public string sPlatePb
		{
			get
			{
				return this.platePb;
			}
			set
			{
				this.platePb = value;
			}
		}
		public string sPlatePe
		{
			get
			{
				return this.platePe;
			}
			set
			{
				this.platePe = value;
			}
		}
		/// <summary>
		/// Tag order is list, sPeDesc, sPbDesc, iUpdateTime, sPlatePb, sPlatePe; ReadFrom must keep
		/// each of these tags on the same field.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write<SecValuation>(this.vtSecValuation, 0);
			_os.Write(this.sPeDesc, 1);
			_os.Write(this.sPbDesc, 2);
			_os.Write(this.iUpdateTime, 3);
			_os.Write(this.sPlatePb, 4);
			_os.Write(this.sPlatePe, 5);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.vtSecValuation = _is.Read<SecValuation>(this.vtSecValuation, 0, false);
			this.sPeDesc = _is.Read(this.sPeDesc, 1, false);
			this.sPbDesc = _is.Read(this.sPbDesc, 2, false);
			this.iUpdateTime = _is.Read(this.iUpdateTime, 3, false);
			this.sPlatePb = _is.Read(this.sPlatePb, 4, false);
			this.sPlatePe = _is.Read(this.sPlatePe, 5, false);
		}
		/// <summary>
		/// A single displayer writes all six fields so they share one indent level.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<SecValuation>(this.vtSecValuation, l.ej(1628115616));
			protocolDisplayer.Display(this.sPeDesc, l.ej(1628115595));
			protocolDisplayer.Display(this.sPbDesc, l.ej(1628122493));
			protocolDisplayer.Display(this.iUpdateTime, l.ej(1628064615));
			protocolDisplayer.Display(this.sPlatePb, l.ej(1628122479));
			protocolDisplayer.Display(this.sPlatePe, l.ej(1628122464));
		}
	}
}
