/*
 * Holds a result code and message, a next query date and two lists, one of TopBlockScore and one
 * of TopBlock. WriteTo encodes the five values at tags 0 through 4 and ReadFrom decodes the same
 * tags. Display passes the code, message, date and score list to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopBlockRsp : ProtocolStruct
	{
		private int _iRetCode;
		/// <summary>
		/// sRetMsg starts as an empty string, while both lists start null until they are assigned
		/// or decoded.
		/// </summary>
		private string _sRetMsg = string.Empty;
		private int _iNextQueryDate;
		private List<TopBlockScore> _vTopBlockScore;
		public int iRetCode
		{
			get
			{
				return this._iRetCode;
			}
			set
			{
				this._iRetCode = value;
			}
		}
		public string sRetMsg
		{
			get
			{
				return this._sRetMsg;
			}
			set
			{
				this._sRetMsg = value;
			}
		}
		public int iNextQueryDate
		{
			get
			{
				return this._iNextQueryDate;
			}
			set
			{
				this._iNextQueryDate = value;
			}
		}
		public List<TopBlockScore> vTopBlockScore
		{
			get
			{
				return this._vTopBlockScore;
			}
			set
			{
				this._vTopBlockScore = value;
			}
		}
		/// <summary>最强板块列表（009 涨停分析的板块周期表读取）</summary>
		public List<TopBlock> vecTopBlock { get; set; }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iRetCode, 0);
			_os.Write(this.sRetMsg, 1);
			_os.Write(this.iNextQueryDate, 2);
			_os.Write<TopBlockScore>(this.vTopBlockScore, 3);
			// vecTopBlock is the only auto-property here, and it takes tag 4, which is the tag
			// ReadFrom uses for it.
			_os.Write<TopBlock>(this.vecTopBlock, 4);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes the property's current value along with the same tag that WriteTo
			// used for it.
			this.iRetCode = _is.Read(this.iRetCode, 0, false);
			this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
			this.iNextQueryDate = _is.Read(this.iNextQueryDate, 2, false);
			this.vTopBlockScore = _is.Read<TopBlockScore>(this.vTopBlockScore, 3, false);
			this.vecTopBlock = _is.Read<TopBlock>(this.vecTopBlock, 4, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRetCode, l.ej(1628065528));
			_ds.Display(this.sRetMsg, l.ej(1628065513));
			_ds.Display(this.iNextQueryDate, l.ej(1628165226));
			_ds.Display<TopBlockScore>(this.vTopBlockScore, l.ej(1628165205));
		}
	}
}
