/*
 * Response that returns a trading-day string, an iType int, a SecDailyInfo list, a
 * DefaultDailyInfo and a DtMorNewsItem under tags 0 to 4. Unlike in GetSecDailyReq, sTradingDay
 * comes first here, at tag 0. WriteTo, ReadFrom and Display each walk the members in tag order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecDailyRsp : ProtocolStruct
    {
        public GetSecDailyRsp()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(sTradingDay, 0);
		_os.Write(iType, 1);
		_os.Write(vInfo, 2);
		_os.Write(stDefault, 3);
		_os.Write(stMorNews, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		sTradingDay = _is.Read(sTradingDay, 0, false);
		iType = _is.Read(iType, 1, false);
		// The list at tag 2 uses the Read<T>(list, tag, false) form, which takes the current list.
		// The single objects at tags 3 and 4 use Read<T>(tag, false).
		vInfo = _is.Read<SecDailyInfo>(vInfo, 2, false);
		stDefault = _is.Read<DefaultDailyInfo>(3, false);
		stMorNews = _is.Read<DtMorNewsItem>(4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sTradingDay, "sTradingDay");
			_ds.Display(iType, "iType");
			_ds.Display(vInfo, "vInfo");
			_ds.Display(stDefault, "stDefault");
			_ds.Display(stMorNews, "stMorNews");
		}

        #endregion

        #region Public properties

		public string sTradingDay
		{
			set
			{
				this.tradingDay = value;
			}

			get
			{
				return this.tradingDay;
			}
		}

		public int iType
		{
			set
			{
				this.type = value;
			}

			get
			{
				return this.type;
			}
		}

		public List<SecDailyInfo> vInfo
		{
			set
			{
				this.info = value;
			}

			get
			{
				return this.info;
			}
		}

		public DefaultDailyInfo stDefault
		{
			set
			{
				this.defaultInfo = value;
			}

			get
			{
				return this.defaultInfo;
			}
		}

		public DtMorNewsItem stMorNews
		{
			set
			{
				this.morNews = value;
			}

			get
			{
				return this.morNews;
			}
		}

        #endregion

        #region Private member variables

		private string tradingDay = string.Empty;
		
		private int type;
		
		/// <summary>
		/// Only tradingDay has an initializer. The List field info is null until it is set or read.
		/// </summary>
		private List<SecDailyInfo> info;
		
		private DefaultDailyInfo defaultInfo;
		
		private DtMorNewsItem morNews;

        #endregion
    }

}
