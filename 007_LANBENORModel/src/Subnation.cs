/*
 * Holds one residential-area record as six strings (name, code, town, village, street and house
 * number), each starting as an empty string rather than null. The record moves through the
 * protocol layer by three overrides. WriteTo and ReadFrom give each field the same numeric tag, 0
 * to 5. Display lists the fields in that same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 小区信息
	/// </summary>
	public sealed class Subnation : ProtocolStruct
	{
		public Subnation()
		{
		}

		/// <summary>
		/// 小区名称
		/// </summary>
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _name = string.Empty;

		/// <summary>
		/// 小区编号
		/// </summary>
		public string code
		{
			get { return _code; }
			set { _code = value; }
		}
		private string _code = string.Empty;

		/// <summary>
		/// 所属镇/街道
		/// </summary>
		public string town
		{
			get { return _town; }
			set { _town = value; }
		}
		private string _town = string.Empty;

		/// <summary>
		/// 所属村/社区
		/// </summary>
		public string village
		{
			get { return _village; }
			set { _village = value; }
		}
		private string _village = string.Empty;

		/// <summary>
		/// 路名
		/// </summary>
		public string street
		{
			get { return _street; }
			set { _street = value; }
		}
		private string _street = string.Empty;

		/// <summary>
		/// 门牌号
		/// </summary>
		public string street_no
		{
			get { return _street_no; }
			set { _street_no = value; }
		}
		private string _street_no = string.Empty;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Fields are written to a new ProtocolEncodeStream built around es, not to es itself.
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(name, 0);
			_stream.Write(code, 1);
			_stream.Write(town, 2);
			_stream.Write(village, 3);
			_stream.Write(street, 4);
			_stream.Write(street_no, 5);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read gets the field's current value, its tag and false, and the result is
			// assigned back to the field. The tags must stay in step with WriteTo.
			name = _is.Read(name, 0, false);
			code = _is.Read(code, 1, false);
			town = _is.Read(town, 2, false);
			village = _is.Read(village, 3, false);
			street = _is.Read(street, 4, false);
			street_no = _is.Read(street_no, 5, false);
		}

		/// <summary>
		/// ProtocolDisplayer labels each value with its property name, so output follows tag order
		/// 0 to 5.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(name, "name");
			disp.Display(code, "code");
			disp.Display(town, "town");
			disp.Display(village, "village");
			disp.Display(street, "street");
			disp.Display(street_no, "street_no");
		}
	}
}
