/*
 * Holds two integers, a rank and a count, and moves them through the protocol layer: WriteTo
 * encodes them under tags 0 and 1, ReadFrom decodes the same tags back into the properties, and
 * Display prints them by property name.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///行政区旗舰店上涨个数
	/// </summary>
	public sealed class STRank : ProtocolStruct
	{

		public STRank()
		{
		}
		
		int _iRank;
		public int iRank
		{
			get
			{
		 		return _iRank;
			}
			set
			{
				_iRank=value;
			}
		}
		/// <summary>
		///数量
		/// </summary>
		int _iDtNum;
		public int iDtNum
		{
			get
			{
		 		return _iDtNum;
			}
			set
			{
				_iDtNum=value;
			}
		}

#region IProtocol 成员
        /// <summary>
        /// Tags 0 and 1 pair with the reads in ReadFrom, so any new field needs a fresh tag on both
        /// sides.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.iRank,0);
			_es.Write(this.iDtNum,1);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iRank=_is.Read(iRank,0,false);
			iDtNum=_is.Read(iDtNum,1,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRank,"iRank");
			_ds.Display(this.iDtNum,"iDtNum");
		}

#endregion
	}

}
