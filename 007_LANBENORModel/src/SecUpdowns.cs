/*
 * Holds a security's name and code together with its changes over a week, a month, three months,
 * half a year and a year. It moves them through the protocol with tags 0 to 6. All seven fields
 * are strings, so the change figures travel as text and nothing here parses them as numbers. The
 * name comes before the code in the tag order, the reverse of SecSimpleQuote.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 个股涨跌
	/// </summary>
	public sealed class SecUpdowns : ProtocolStruct
	{
		/// <summary>
		/// Every field starts as string.Empty, so an instance with no data still has non-null text
		/// in each slot.
		/// </summary>
		private string m_sSecName = string.Empty;	/// <summary>
		/// 证券名称
		/// </summary>

		private string m_sDtSecCode = string.Empty;	/// <summary>
		/// 证券代码
		/// </summary>

		private string m_sWeekUd = string.Empty;	/// <summary>
		/// 周涨跌
		/// </summary>

		private string m_sMonthUd = string.Empty;	/// <summary>
		/// 月涨跌
		/// </summary>

		private string m_sThreeMonthUd = string.Empty;	/// <summary>
		/// 三月涨跌
		/// </summary>

		private string m_sHalfYearUd = string.Empty;	/// <summary>
		/// 半年涨跌
		/// </summary>

		private string m_sYearUd = string.Empty;	/// <summary>
		/// 年涨跌
		/// </summary>


		public SecUpdowns()
		{
		}

		// Properties

		public string sSecName
		{
			get { return this.m_sSecName;	}
			set {  this.m_sSecName = value; }
		}

		// Properties

		public string sDtSecCode
		{
			get { return this.m_sDtSecCode;	}
			set {  this.m_sDtSecCode = value; }
		}

		// Properties

		public string sWeekUd
		{
			get { return this.m_sWeekUd;	}
			set {  this.m_sWeekUd = value; }
		}

		// Properties

		public string sMonthUd
		{
			get { return this.m_sMonthUd;	}
			set {  this.m_sMonthUd = value; }
		}

		// Properties

		public string sThreeMonthUd
		{
			get { return this.m_sThreeMonthUd;	}
			set {  this.m_sThreeMonthUd = value; }
		}

		// Properties

		public string sHalfYearUd
		{
			get { return this.m_sHalfYearUd;	}
			set {  this.m_sHalfYearUd = value; }
		}

		// Properties

		public string sYearUd
		{
			get { return this.m_sYearUd;	}
			set {  this.m_sYearUd = value; }
		}


		/// <summary>
		/// Writes the seven strings in tag order, with the name as tag 0 and the code as tag 1.
		/// </summary>
		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_sSecName, 0 );
				writer.Write( this.m_sDtSecCode, 1 );
				writer.Write( this.m_sWeekUd, 2 );
				writer.Write( this.m_sMonthUd, 3 );
				writer.Write( this.m_sThreeMonthUd, 4 );
				writer.Write( this.m_sHalfYearUd, 5 );
				writer.Write( this.m_sYearUd, 6 );
		}

		/// <summary>
		/// Each read passes the field's current value with its tag, and the result overwrites the
		/// field.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_sSecName = _is.Read( this.m_sSecName,  0, false);
			this.m_sDtSecCode = _is.Read( this.m_sDtSecCode,  1, false);
			this.m_sWeekUd = _is.Read( this.m_sWeekUd,  2, false);
			this.m_sMonthUd = _is.Read( this.m_sMonthUd,  3, false);
			this.m_sThreeMonthUd = _is.Read( this.m_sThreeMonthUd,  4, false);
			this.m_sHalfYearUd = _is.Read( this.m_sHalfYearUd,  5, false);
			this.m_sYearUd = _is.Read( this.m_sYearUd,  6, false);
		}


		/// <summary>
		/// Prints the fields under their property names in tag order.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_sSecName, "sSecName");
				_disp.Display(this.m_sDtSecCode, "sDtSecCode");
				_disp.Display(this.m_sWeekUd, "sWeekUd");
				_disp.Display(this.m_sMonthUd, "sMonthUd");
				_disp.Display(this.m_sThreeMonthUd, "sThreeMonthUd");
				_disp.Display(this.m_sHalfYearUd, "sHalfYearUd");
				_disp.Display(this.m_sYearUd, "sYearUd");
		}

	}
}
