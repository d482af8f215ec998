/*
 * Holds one order record as plain properties and converts it to and from the protocol streams.
 * WriteTo emits all 32 fields under tags 0 through 31. ReadFrom reads them back under the same
 * tags and assigns each result to its property. Display hands each value with a literal label to a
 * ProtocolDisplayer over a StringBuilder. All three methods visit the fields in one order, so a
 * new field needs the next free tag added to all three.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Overrides ProtocolStruct's WriteTo, ReadFrom and Display; being sealed, no subclass can add
	/// fields to this layout.
	/// </summary>
	public sealed class Order : ProtocolStruct 
	{
		/// <summary>
		/// Does nothing, so every field keeps its initializer: strings start as string.Empty and
		/// numeric fields at zero, which means WriteTo on a fresh Order passes empty strings rather
		/// than null.
		/// </summary>
		public Order()
		{
		}
		/// <summary>
		/// Tags 0 to 6 are the seven string fields, strategy_id through symbol, each starting
		/// empty.
		/// </summary>
		private string _strategy_id = string.Empty;
		public string strategy_id
		{
			get { return _strategy_id; }
			set { _strategy_id = value; }
		}

		private string _account_id = string.Empty;
		public string account_id
		{
			get { return _account_id; }
			set { _account_id = value; }
		}

		private string _account_name = string.Empty;
		public string account_name
		{
			get { return _account_name; }
			set { _account_name = value; }
		}

		private string _cl_ord_id = string.Empty;
		public string cl_ord_id
		{
			get { return _cl_ord_id; }
			set { _cl_ord_id = value; }
		}

		private string _order_id = string.Empty;
		public string order_id
		{
			get { return _order_id; }
			set { _order_id = value; }
		}

		private string _ex_ord_id = string.Empty;
		public string ex_ord_id
		{
			get { return _ex_ord_id; }
			set { _ex_ord_id = value; }
		}

		private string _symbol = string.Empty;
		public string symbol
		{
			get { return _symbol; }
			set { _symbol = value; }
		}

		/// <summary>
		/// Tags 7 to 15 are int fields, side through ord_rej_reason; nothing here limits their
		/// range, so any int is stored and sent unchanged.
		/// </summary>
		private int _side;
		public int side
		{
			get { return _side; }
			set { _side = value; }
		}

		private int _position_effect;
		public int position_effect
		{
			get { return _position_effect; }
			set { _position_effect = value; }
		}

		private int _position_side;
		public int position_side
		{
			get { return _position_side; }
			set { _position_side = value; }
		}

		private int _order_type;
		public int order_type
		{
			get { return _order_type; }
			set { _order_type = value; }
		}

		private int _order_duration;
		public int order_duration
		{
			get { return _order_duration; }
			set { _order_duration = value; }
		}

		private int _order_qualifier;
		public int order_qualifier
		{
			get { return _order_qualifier; }
			set { _order_qualifier = value; }
		}

		private int _order_src;
		public int order_src
		{
			get { return _order_src; }
			set { _order_src = value; }
		}

		private int _status;
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private int _ord_rej_reason;
		public int ord_rej_reason
		{
			get { return _ord_rej_reason; }
			set { _ord_rej_reason = value; }
		}

		/// <summary>
		/// Tag 16 is a string placed between the int codes and the prices, so tag order is not
		/// grouped by type and must be copied as it is.
		/// </summary>
		private string _ord_rej_reason_detail = string.Empty;
		public string ord_rej_reason_detail
		{
			get { return _ord_rej_reason_detail; }
			set { _ord_rej_reason_detail = value; }
		}

		/// <summary>
		/// Tags 17 and 18 are doubles; ReadFrom casts the result of each Read on them to double.
		/// </summary>
		private double _price;
		public double price
		{
			get { return _price; }
			set { _price = value; }
		}

		private double _stop_price;
		public double stop_price
		{
			get { return _stop_price; }
			set { _stop_price = value; }
		}

		/// <summary>
		/// Tag 19 is an int that follows the prices and comes before the long at tag 20.
		/// </summary>
		private int _order_style;
		public int order_style
		{
			get { return _order_style; }
			set { _order_style = value; }
		}

		/// <summary>
		/// volume, target_volume and filled_volume are longs at tags 20, 23 and 26, while the other
		/// amounts between tags 21 and 29 are doubles; changing one of these types changes which
		/// Write and Read overload the call resolves to.
		/// </summary>
		private long _volume;
		public long volume
		{
			get { return _volume; }
			set { _volume = value; }
		}

		/// <summary>
		/// The property is named value, the same word as the setter's implicit parameter; inside
		/// this setter value is the incoming argument, so _value = value stores the argument and
		/// does not read the property.
		/// </summary>
		private double _value;
		public double value
		{
			get { return _value; }
			set { _value = value; }
		}

		private double _percent;
		public double percent
		{
			get { return _percent; }
			set { _percent = value; }
		}

		private long _target_volume;
		public long target_volume
		{
			get { return _target_volume; }
			set { _target_volume = value; }
		}

		private double _target_value;
		public double target_value
		{
			get { return _target_value; }
			set { _target_value = value; }
		}

		private double _target_percent;
		public double target_percent
		{
			get { return _target_percent; }
			set { _target_percent = value; }
		}

		private long _filled_volume;
		public long filled_volume
		{
			get { return _filled_volume; }
			set { _filled_volume = value; }
		}

		private double _filled_vwap;
		public double filled_vwap
		{
			get { return _filled_vwap; }
			set { _filled_vwap = value; }
		}

		private double _filled_amount;
		public double filled_amount
		{
			get { return _filled_amount; }
			set { _filled_amount = value; }
		}

		private double _filled_commission;
		public double filled_commission
		{
			get { return _filled_commission; }
			set { _filled_commission = value; }
		}

		/// <summary>
		/// Tags 30 and 31 are the last two fields and are longs; this class applies no unit or
		/// clock to them, so the numbers pass through as given.
		/// </summary>
		private long _created_at;
		public long created_at
		{
			get { return _created_at; }
			set { _created_at = value; }
		}

		private long _updated_at;
		public long updated_at
		{
			get { return _updated_at; }
			set { _updated_at = value; }
		}

		/// <summary>
		/// Writes go through a ProtocolEncodeStream built from es, not through es itself, with one
		/// Write per field and its tag; each tag here must match the one ReadFrom uses for that
		/// field, or a round trip would put values into the wrong properties.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.strategy_id, 0);
			_os.Write(this.account_id, 1);
			_os.Write(this.account_name, 2);
			_os.Write(this.cl_ord_id, 3);
			_os.Write(this.order_id, 4);
			_os.Write(this.ex_ord_id, 5);
			_os.Write(this.symbol, 6);
			_os.Write(this.side, 7);
			_os.Write(this.position_effect, 8);
			_os.Write(this.position_side, 9);
			_os.Write(this.order_type, 10);
			_os.Write(this.order_duration, 11);
			_os.Write(this.order_qualifier, 12);
			_os.Write(this.order_src, 13);
			_os.Write(this.status, 14);
			_os.Write(this.ord_rej_reason, 15);
			_os.Write(this.ord_rej_reason_detail, 16);
			_os.Write(this.price, 17);
			_os.Write(this.stop_price, 18);
			_os.Write(this.order_style, 19);
			_os.Write(this.volume, 20);
			_os.Write(this.value, 21);
			_os.Write(this.percent, 22);
			_os.Write(this.target_volume, 23);
			_os.Write(this.target_value, 24);
			_os.Write(this.target_percent, 25);
			_os.Write(this.filled_volume, 26);
			_os.Write(this.filled_vwap, 27);
			_os.Write(this.filled_amount, 28);
			_os.Write(this.filled_commission, 29);
			_os.Write(this.created_at, 30);
			_os.Write(this.updated_at, 31);
		}

		/// <summary>
		/// Reads each field under the tag WriteTo gave it, passing the field's current value and
		/// true, and stores whatever Read returns; every field in this struct uses true as the
		/// third argument.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.strategy_id = _is.Read(this.strategy_id, 0, true);
			this.account_id = _is.Read(this.account_id, 1, true);
			this.account_name = _is.Read(this.account_name, 2, true);
			this.cl_ord_id = _is.Read(this.cl_ord_id, 3, true);
			this.order_id = _is.Read(this.order_id, 4, true);
			this.ex_ord_id = _is.Read(this.ex_ord_id, 5, true);
			this.symbol = _is.Read(this.symbol, 6, true);
			this.side = _is.Read(this.side, 7, true);
			this.position_effect = _is.Read(this.position_effect, 8, true);
			this.position_side = _is.Read(this.position_side, 9, true);
			this.order_type = _is.Read(this.order_type, 10, true);
			this.order_duration = _is.Read(this.order_duration, 11, true);
			this.order_qualifier = _is.Read(this.order_qualifier, 12, true);
			this.order_src = _is.Read(this.order_src, 13, true);
			this.status = _is.Read(this.status, 14, true);
			this.ord_rej_reason = _is.Read(this.ord_rej_reason, 15, true);
			this.ord_rej_reason_detail = _is.Read(this.ord_rej_reason_detail, 16, true);
			// The double fields need an explicit cast on Read's result, while strings, ints and
			// longs are assigned without one.
			this.price = (double)_is.Read(this.price, 17, true);
			this.stop_price = (double)_is.Read(this.stop_price, 18, true);
			this.order_style = _is.Read(this.order_style, 19, true);
			this.volume = _is.Read(this.volume, 20, true);
			this.value = (double)_is.Read(this.value, 21, true);
			this.percent = (double)_is.Read(this.percent, 22, true);
			this.target_volume = _is.Read(this.target_volume, 23, true);
			this.target_value = (double)_is.Read(this.target_value, 24, true);
			this.target_percent = (double)_is.Read(this.target_percent, 25, true);
			this.filled_volume = _is.Read(this.filled_volume, 26, true);
			this.filled_vwap = (double)_is.Read(this.filled_vwap, 27, true);
			this.filled_amount = (double)_is.Read(this.filled_amount, 28, true);
			this.filled_commission = (double)_is.Read(this.filled_commission, 29, true);
			this.created_at = _is.Read(this.created_at, 30, true);
			this.updated_at = _is.Read(this.updated_at, 31, true);
		}

		/// <summary>
		/// Passes each field with a string label to a ProtocolDisplayer built over _os and _level,
		/// in tag order; the labels are separate literals, so renaming a property does not change
		/// its label.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.strategy_id, "strategy_id");
			_ds.Display(this.account_id, "account_id");
			_ds.Display(this.account_name, "account_name");
			_ds.Display(this.cl_ord_id, "cl_ord_id");
			_ds.Display(this.order_id, "order_id");
			_ds.Display(this.ex_ord_id, "ex_ord_id");
			_ds.Display(this.symbol, "symbol");
			_ds.Display(this.side, "side");
			_ds.Display(this.position_effect, "position_effect");
			_ds.Display(this.position_side, "position_side");
			_ds.Display(this.order_type, "order_type");
			_ds.Display(this.order_duration, "order_duration");
			_ds.Display(this.order_qualifier, "order_qualifier");
			_ds.Display(this.order_src, "order_src");
			_ds.Display(this.status, "status");
			_ds.Display(this.ord_rej_reason, "ord_rej_reason");
			_ds.Display(this.ord_rej_reason_detail, "ord_rej_reason_detail");
			_ds.Display(this.price, "price");
			_ds.Display(this.stop_price, "stop_price");
			_ds.Display(this.order_style, "order_style");
			_ds.Display(this.volume, "volume");
			_ds.Display(this.value, "value");
			_ds.Display(this.percent, "percent");
			_ds.Display(this.target_volume, "target_volume");
			_ds.Display(this.target_value, "target_value");
			_ds.Display(this.target_percent, "target_percent");
			_ds.Display(this.filled_volume, "filled_volume");
			_ds.Display(this.filled_vwap, "filled_vwap");
			_ds.Display(this.filled_amount, "filled_amount");
			_ds.Display(this.filled_commission, "filled_commission");
			_ds.Display(this.created_at, "created_at");
			_ds.Display(this.updated_at, "updated_at");
		}
	}
}
