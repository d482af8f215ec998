/*
 * Response that repeats the security name, code, year and month at tags 0 to 3 and adds five quota
 * members at tags 4 to 8. WriteTo, ReadFrom and Display process all nine in the same tag order.
 * stLHQuota and vSubjectQuota share the type SecLHHisQuota: the first is a single object and the
 * second a list of them.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecHistoryRsp : ProtocolStruct
    {
        public GetSecHistoryRsp()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(sSecName, 0);
		_os.Write(sDtSecCode, 1);
		_os.Write(iYear, 2);
		_os.Write(iMonth, 3);
		_os.Write(stMonthQuota, 4);
		_os.Write(stAvgRiseQuota, 5);
		_os.Write(stAvgRiseChanceQuota, 6);
		_os.Write(stLHQuota, 7);
		_os.Write(vSubjectQuota, 8);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		sSecName = _is.Read(sSecName, 0, false);
		sDtSecCode = _is.Read(sDtSecCode, 1, false);
		iYear = _is.Read(iYear, 2, false);
		iMonth = _is.Read(iMonth, 3, false);
		// Each single quota object at tags 4 to 7 comes from the generic Read<T>(tag, false) form,
		// typed to the property it fills.
		stMonthQuota = _is.Read<SecHisMonthQuota>(4, false);
		stAvgRiseQuota = _is.Read<SecHisAvgRiseQuota>(5, false);
		stAvgRiseChanceQuota = _is.Read<SecHisAvgRiseChanceQuota>(6, false);
		stLHQuota = _is.Read<SecLHHisQuota>(7, false);
		// The list form takes the current vSubjectQuota along with tag 8. Tag 8 is what separates
		// this list from the single SecLHHisQuota at tag 7, so the two tags must not be swapped
		// relative to WriteTo.
		vSubjectQuota = _is.Read<SecLHHisQuota>(vSubjectQuota, 8, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecName, "sSecName");
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(iYear, "iYear");
			_ds.Display(iMonth, "iMonth");
			_ds.Display(stMonthQuota, "stMonthQuota");
			_ds.Display(stAvgRiseQuota, "stAvgRiseQuota");
			_ds.Display(stAvgRiseChanceQuota, "stAvgRiseChanceQuota");
			_ds.Display(stLHQuota, "stLHQuota");
			_ds.Display(vSubjectQuota, "vSubjectQuota");
		}

        #endregion

        #region Public properties

		public string sSecName
		{
			set
			{
				this.secName = value;
			}

			get
			{
				return this.secName;
			}
		}

		public string sDtSecCode
		{
			set
			{
				this.dtSecCode = value;
			}

			get
			{
				return this.dtSecCode;
			}
		}

		public int iYear
		{
			set
			{
				this.year = value;
			}

			get
			{
				return this.year;
			}
		}

		public int iMonth
		{
			set
			{
				this.month = value;
			}

			get
			{
				return this.month;
			}
		}

		public SecHisMonthQuota stMonthQuota
		{
			set
			{
				this.monthQuota = value;
			}

			get
			{
				return this.monthQuota;
			}
		}

		public SecHisAvgRiseQuota stAvgRiseQuota
		{
			set
			{
				this.avgRiseQuota = value;
			}

			get
			{
				return this.avgRiseQuota;
			}
		}

		public SecHisAvgRiseChanceQuota stAvgRiseChanceQuota
		{
			set
			{
				this.avgRiseChanceQuota = value;
			}

			get
			{
				return this.avgRiseChanceQuota;
			}
		}

		public SecLHHisQuota stLHQuota
		{
			set
			{
				this.lhQuota = value;
			}

			get
			{
				return this.lhQuota;
			}
		}

		public List<SecLHHisQuota> vSubjectQuota
		{
			set
			{
				this.subjectQuota = value;
			}

			get
			{
				return this.subjectQuota;
			}
		}

        #endregion

        #region Private member variables

		private string secName = string.Empty;
		
		private string dtSecCode = string.Empty;
		
		private int year;
		
		private int month;
		
		private SecHisMonthQuota monthQuota;
		
		private SecHisAvgRiseQuota avgRiseQuota;
		
		private SecHisAvgRiseChanceQuota avgRiseChanceQuota;
		
		private SecLHHisQuota lhQuota;
		
		/// <summary>
		/// subjectQuota is a List with no initializer, so it is null until the setter or ReadFrom
		/// supplies one. secName and dtSecCode start as empty strings, and year and month start at
		/// 0.
		/// </summary>
		private List<SecLHHisQuota> subjectQuota;

        #endregion
    }

}
