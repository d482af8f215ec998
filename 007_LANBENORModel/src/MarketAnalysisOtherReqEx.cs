/*
 * Carries the same four integers, tags and read, write and display order as
 * MarketAnalysisOtherReq, but as a separate ProtocolStruct type. WriteTo writes eSortField, eDir,
 * iStartIdx and iWantNum under tags 0 to 3 through a new encoder built on the given one. ReadFrom
 * assigns them back from the same tags, and Display prints each with its name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model 
{
	public sealed class MarketAnalysisOtherReqEx : ProtocolStruct
	{
		public MarketAnalysisOtherReqEx()
		{
		}
		private int _eSortField;
		public int eSortField
		{
			get
			{
				return _eSortField;
			}
			set
			{
				_eSortField = value;
			}
		}
		private int _eDir;
		public int eDir
		{
			get
			{
				return _eDir;
			}
			set
			{
				_eDir = value;
			}
		}
		private int _iStartIdx;
		public int iStartIdx
		{
			get
			{
				return _iStartIdx;
			}
			set
			{
				_iStartIdx = value;
			}
		}
		private int _iWantNum;
		public int iWantNum
		{
			get
			{
				return _iWantNum;
			}
			set
			{
				_iWantNum = value;
			}
		}
		/// <summary>
		/// ReadFrom decodes by these same tag numbers, so the two methods must be changed together.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.eSortField, 0);
			_os.Write(this.eDir, 1);
			_os.Write(this.iStartIdx, 2);
			_os.Write(this.iWantNum, 3);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each field is replaced by the decoder's result for its tag.
			this.eSortField = _is.Read(this.eSortField, 0, false);
			this.eDir = _is.Read(this.eDir, 1, false);
			this.iStartIdx = _is.Read(this.iStartIdx, 2, false);
			this.iWantNum = _is.Read(this.iWantNum, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.eSortField, "eSortField");
			_ds.Display(this.eDir, "eDir");
			_ds.Display(this.iStartIdx, "iStartIdx");
			_ds.Display(this.iWantNum, "iWantNum");
		}
	}
}
