/*
 * Holds one position record and converts it to and from the protocol streams in the same way as
 * Order. WriteTo emits 23 fields under tags 0 through 22, ReadFrom reads them back under matching
 * tags and assigns the results, and Display passes each value with a literal label to a
 * ProtocolDisplayer. The three methods follow one field order, so that order and the tag numbers
 * must change together.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Sealed subclass of ProtocolStruct that overrides the same three methods as Order.
	/// </summary>
	public sealed class Position : ProtocolStruct 
	{
		/// <summary>
		/// Does nothing; strings start empty and every numeric field at zero.
		/// </summary>
		public Position()
		{
		}
		/// <summary>
		/// Tags 0 to 2 are strings; account_id is tag 0 here but tag 1 in Order, so tags belong to
		/// each struct and are not shared.
		/// </summary>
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

		private string _symbol = string.Empty;
		public string symbol
		{
			get { return _symbol; }
			set { _symbol = value; }
		}

		/// <summary>
		/// Tag 3, an int; nothing here limits its value.
		/// </summary>
		private int _side;
		public int side
		{
			get { return _side; }
			set { _side = value; }
		}

		/// <summary>
		/// Tags 4 and 5 are longs.
		/// </summary>
		private long _volume;
		public long volume
		{
			get { return _volume; }
			set { _volume = value; }
		}

		private long _volume_today;
		public long volume_today
		{
			get { return _volume_today; }
			set { _volume_today = value; }
		}

		/// <summary>
		/// Tags 6 to 10 are doubles, and ReadFrom casts each of their Read results to double.
		/// </summary>
		private double _vwap;
		public double vwap
		{
			get { return _vwap; }
			set { _vwap = value; }
		}

		private double _amount;
		public double amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		private double _price;
		public double price
		{
			get { return _price; }
			set { _price = value; }
		}

		private double _fpnl;
		public double fpnl
		{
			get { return _fpnl; }
			set { _fpnl = value; }
		}

		private double _cost;
		public double cost
		{
			get { return _cost; }
			set { _cost = value; }
		}

		/// <summary>
		/// Tags 11 to 14 are longs, the two frozen and the two available counts; no relation
		/// between them is enforced here, each is set on its own.
		/// </summary>
		private long _order_frozen;
		public long order_frozen
		{
			get { return _order_frozen; }
			set { _order_frozen = value; }
		}

		private long _order_frozen_today;
		public long order_frozen_today
		{
			get { return _order_frozen_today; }
			set { _order_frozen_today = value; }
		}

		private long _available;
		public long available
		{
			get { return _available; }
			set { _available = value; }
		}

		private long _available_today;
		public long available_today
		{
			get { return _available_today; }
			set { _available_today = value; }
		}

		/// <summary>
		/// Tag 15 is a double between two runs of longs, so the type changes from tag to tag in
		/// this range.
		/// </summary>
		private double _last_price;
		public double last_price
		{
			get { return _last_price; }
			set { _last_price = value; }
		}

		/// <summary>
		/// Tags 16 and 17 are longs.
		/// </summary>
		private long _last_volume;
		public long last_volume
		{
			get { return _last_volume; }
			set { _last_volume = value; }
		}

		private long _last_inout;
		public long last_inout
		{
			get { return _last_inout; }
			set { _last_inout = value; }
		}

		/// <summary>
		/// Tag 18, an int with no range check.
		/// </summary>
		private int _change_reason;
		public int change_reason
		{
			get { return _change_reason; }
			set { _change_reason = value; }
		}

		/// <summary>
		/// Tag 19 is a string and starts empty.
		/// </summary>
		private string _change_event_id = string.Empty;
		public string change_event_id
		{
			get { return _change_event_id; }
			set { _change_event_id = value; }
		}

		/// <summary>
		/// has_dividend is an int rather than a bool, so it goes through the int overloads at tag
		/// 20 and any int value is kept.
		/// </summary>
		private int _has_dividend;
		public int has_dividend
		{
			get { return _has_dividend; }
			set { _has_dividend = value; }
		}

		/// <summary>
		/// Tags 21 and 22 close the layout; both are longs passed through unchanged.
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
		/// Wraps es in a new ProtocolEncodeStream and writes each field with its tag, 0 through 22,
		/// in the order ReadFrom expects.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.account_id, 0);
			_os.Write(this.account_name, 1);
			_os.Write(this.symbol, 2);
			_os.Write(this.side, 3);
			_os.Write(this.volume, 4);
			_os.Write(this.volume_today, 5);
			_os.Write(this.vwap, 6);
			_os.Write(this.amount, 7);
			_os.Write(this.price, 8);
			_os.Write(this.fpnl, 9);
			_os.Write(this.cost, 10);
			_os.Write(this.order_frozen, 11);
			_os.Write(this.order_frozen_today, 12);
			_os.Write(this.available, 13);
			_os.Write(this.available_today, 14);
			_os.Write(this.last_price, 15);
			_os.Write(this.last_volume, 16);
			_os.Write(this.last_inout, 17);
			_os.Write(this.change_reason, 18);
			_os.Write(this.change_event_id, 19);
			_os.Write(this.has_dividend, 20);
			_os.Write(this.created_at, 21);
			_os.Write(this.updated_at, 22);
		}

		/// <summary>
		/// Every field is read with true as the third argument, under the same tag WriteTo used.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.account_id = _is.Read(this.account_id, 0, true);
			this.account_name = _is.Read(this.account_name, 1, true);
			this.symbol = _is.Read(this.symbol, 2, true);
			this.side = _is.Read(this.side, 3, true);
			this.volume = _is.Read(this.volume, 4, true);
			this.volume_today = _is.Read(this.volume_today, 5, true);
			// Each double field's Read result is cast to double before it is assigned.
			this.vwap = (double)_is.Read(this.vwap, 6, true);
			this.amount = (double)_is.Read(this.amount, 7, true);
			this.price = (double)_is.Read(this.price, 8, true);
			this.fpnl = (double)_is.Read(this.fpnl, 9, true);
			this.cost = (double)_is.Read(this.cost, 10, true);
			this.order_frozen = _is.Read(this.order_frozen, 11, true);
			this.order_frozen_today = _is.Read(this.order_frozen_today, 12, true);
			this.available = _is.Read(this.available, 13, true);
			this.available_today = _is.Read(this.available_today, 14, true);
			this.last_price = (double)_is.Read(this.last_price, 15, true);
			this.last_volume = _is.Read(this.last_volume, 16, true);
			this.last_inout = _is.Read(this.last_inout, 17, true);
			this.change_reason = _is.Read(this.change_reason, 18, true);
			this.change_event_id = _is.Read(this.change_event_id, 19, true);
			this.has_dividend = _is.Read(this.has_dividend, 20, true);
			this.created_at = _is.Read(this.created_at, 21, true);
			this.updated_at = _is.Read(this.updated_at, 22, true);
		}

		/// <summary>
		/// Labels are literals matching the property names; they are passed in tag order.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.account_id, "account_id");
			_ds.Display(this.account_name, "account_name");
			_ds.Display(this.symbol, "symbol");
			_ds.Display(this.side, "side");
			_ds.Display(this.volume, "volume");
			_ds.Display(this.volume_today, "volume_today");
			_ds.Display(this.vwap, "vwap");
			_ds.Display(this.amount, "amount");
			_ds.Display(this.price, "price");
			_ds.Display(this.fpnl, "fpnl");
			_ds.Display(this.cost, "cost");
			_ds.Display(this.order_frozen, "order_frozen");
			_ds.Display(this.order_frozen_today, "order_frozen_today");
			_ds.Display(this.available, "available");
			_ds.Display(this.available_today, "available_today");
			_ds.Display(this.last_price, "last_price");
			_ds.Display(this.last_volume, "last_volume");
			_ds.Display(this.last_inout, "last_inout");
			_ds.Display(this.change_reason, "change_reason");
			_ds.Display(this.change_event_id, "change_event_id");
			_ds.Display(this.has_dividend, "has_dividend");
			_ds.Display(this.created_at, "created_at");
			_ds.Display(this.updated_at, "updated_at");
		}
	}
}
