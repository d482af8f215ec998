/*
 * Holds a security's short name, code, total market value, P/E and P/B, all as strings, and
 * encodes, decodes and prints them with tags 0 to 4. Because the valuation figures are text, they
 * keep whatever form the sender wrote them in; nothing here converts them to numbers.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 证券估值信息
	/// </summary>
	public sealed class SecValuation : ProtocolStruct
	{
		/// <summary>
		/// The five fields start as string.Empty, and the setters accept any string, including
		/// null.
		/// </summary>
		private string m_sStockName = string.Empty;	/// <summary>
		/// 证券简称
		/// </summary>

		private string m_sDtSecCode = string.Empty;	/// <summary>
		/// 证券代码
		/// </summary>

		private string m_sMarketValue = string.Empty;	/// <summary>
		/// 总市值
		/// </summary>

		private string m_sPe = string.Empty;	/// <summary>
		/// 市盈率
		/// </summary>

		private string m_sPb = string.Empty;	/// <summary>
		/// 市净率
		/// </summary>


		public SecValuation()
		{
		}

		// Properties

		public string sStockName
		{
			get { return this.m_sStockName;	}
			set {  this.m_sStockName = value; }
		}

		// Properties

		public string sDtSecCode
		{
			get { return this.m_sDtSecCode;	}
			set {  this.m_sDtSecCode = value; }
		}

		// Properties

		public string sMarketValue
		{
			get { return this.m_sMarketValue;	}
			set {  this.m_sMarketValue = value; }
		}

		// Properties

		public string sPe
		{
			get { return this.m_sPe;	}
			set {  this.m_sPe = value; }
		}

		// Properties

		public string sPb
		{
			get { return this.m_sPb;	}
			set {  this.m_sPb = value; }
		}


		/// <summary>
		/// Writes the name, code, market value, P/E and P/B in that order under tags 0 to 4.
		/// </summary>
		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_sStockName, 0 );
				writer.Write( this.m_sDtSecCode, 1 );
				writer.Write( this.m_sMarketValue, 2 );
				writer.Write( this.m_sPe, 3 );
				writer.Write( this.m_sPb, 4 );
		}

		/// <summary>
		/// Reads back under the same tags WriteTo used; keeping the numbers matched is what lands
		/// each value in its own field.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_sStockName = _is.Read( this.m_sStockName,  0, false);
			this.m_sDtSecCode = _is.Read( this.m_sDtSecCode,  1, false);
			this.m_sMarketValue = _is.Read( this.m_sMarketValue,  2, false);
			this.m_sPe = _is.Read( this.m_sPe,  3, false);
			this.m_sPb = _is.Read( this.m_sPb,  4, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_sStockName, "sStockName");
				_disp.Display(this.m_sDtSecCode, "sDtSecCode");
				_disp.Display(this.m_sMarketValue, "sMarketValue");
				_disp.Display(this.m_sPe, "sPe");
				_disp.Display(this.m_sPb, "sPb");
		}

	}
}
