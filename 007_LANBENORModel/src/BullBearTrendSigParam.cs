/*
 * Holds one day's signal values: an integer date, a name-to-value map and a time of day. WriteTo
 * and ReadFrom exchange them under indexes 0, 1 and 2, and Display prints them in the same order.
 * Date turns the integer date into a DateTime on first use and keeps the result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
	/// <summary>
	/// 牛熊势参数包
	///</summary>
	
	public sealed class BullBearTrendSigParam :  ProtocolStruct
	{
		private int _iDate; //日期
		/// <summary>
		/// 日期
		///</summary>
		public int iDate
		{
			get { return _iDate; }
			set{ _iDate=value; }
		}

		/// <summary>
		/// DateTime.MinValue marks "not yet parsed". After the first read of Date, the cached value
		/// stays even if iDate is later set to something else.
		/// </summary>
		private DateTime _Date = DateTime.MinValue;

		/// <summary>
		/// 日期
		///</summary>
		public DateTime Date
		{
			get
			{
				if (this._Date == DateTime.MinValue)
				{
					// iDate must print as exactly eight digits in year, month, day order, or
					// ParseExact throws a FormatException. For example, the default 0 prints as
					// "0" and is rejected.
					_Date = DateTime.ParseExact(iDate.ToString(), "yyyyMMdd", null);
				}

				return _Date;
			}
		}

		private Dictionary<string,double> _mSigParam; //牛熊势参数
		/// <summary>
		/// 牛熊势参数
		///</summary>
		public Dictionary<string,double> mSigParam
		{
			get { return _mSigParam; }
			set{ _mSigParam=value;}
		}

		private long _lTime; //当天时间
		/// <summary>
		/// 当天时间
		///</summary>
		public long lTime
		{
			get { return _lTime; }
			set{ _lTime=value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			_os.Write(iDate,0);
			_os.Write(mSigParam,1);
			_os.Write(lTime,2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iDate=_is.Read(iDate,0,false);
			mSigParam=_is.Read(mSigParam,1,false);
			lTime=_is.Read(lTime,2,false);
		}	
			

		

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(iDate, "iDate");

			_ds.Display(mSigParam, "mSigParam");

			_ds.Display(lTime, "lTime");
		}


	}

}
