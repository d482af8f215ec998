/*
 * Holds one security's SecCodeDetail with a price, a close price, today's change, a total change
 * and an int duration, and moves them through the tagged protocol stream as tags 0 to 5. It
 * matches SecPolicyDKInfoByCode only in tags 0 and 1, the detail and the price. The remaining tags
 * hold different fields.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyNXInfo : ProtocolStruct
	{
		/// <summary>
		/// Null until it is set or decoded. ReadFrom replaces it with the struct read from tag 0.
		/// </summary>
		private SecCodeDetail secCodeDetail;

		private float price;

		private float closePrice;

		/// <summary>
		/// Today's change and total change are separate floats at tags 3 and 4. In
		/// SecPolicyDKInfoByCode, fTotalchange sits at tag 3, so the two types do not share a wire
		/// layout past tag 1.
		/// </summary>
		private float todayChange;

		private float totalChange;

		/// <summary>
		/// Duration is a plain int, zero by default, and this class states no unit for it.
		/// </summary>
		private int duration;

		public SecCodeDetail stSecCodeDetail
		{
			get
			{
				return this.secCodeDetail;
			}
			set
			{
				this.secCodeDetail = value;
			}
		}

		public float fPrice
		{
			get
			{
				return this.price;
			}
			set
			{
				this.price = value;
			}
		}

		public float fClosePrice
		{
			get
			{
				return this.closePrice;
			}
			set
			{
				this.closePrice = value;
			}
		}

		public float fTodayChange
		{
			get
			{
				return this.todayChange;
			}
			set
			{
				this.todayChange = value;
			}
		}

		public float fTotalchange
		{
			get
			{
				return this.totalChange;
			}
			set
			{
				this.totalChange = value;
			}
		}

		public int iDuration
		{
			get
			{
				return this.duration;
			}
			set
			{
				this.duration = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stSecCodeDetail, 0);
			protocolEncodeStream.Write(this.fPrice, 1);
			protocolEncodeStream.Write(this.fClosePrice, 2);
			protocolEncodeStream.Write(this.fTodayChange, 3);
			protocolEncodeStream.Write(this.fTotalchange, 4);
			protocolEncodeStream.Write(this.iDuration, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stSecCodeDetail = _is.Read<SecCodeDetail>(0, false);
			this.fPrice = _is.Read(this.fPrice, 1, false);
			this.fClosePrice = _is.Read(this.fClosePrice, 2, false);
			this.fTodayChange = _is.Read(this.fTodayChange, 3, false);
			this.fTotalchange = _is.Read(this.fTotalchange, 4, false);
			this.iDuration = _is.Read(this.iDuration, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<SecCodeDetail>(this.stSecCodeDetail, l.ej(1628126944));
			protocolDisplayer.Display(this.fPrice, l.ej(1628061923));
			protocolDisplayer.Display(this.fClosePrice, l.ej(1628062458));
			protocolDisplayer.Display(this.fTodayChange, l.ej(1628125476));
			protocolDisplayer.Display(this.fTotalchange, l.ej(1628126907));
			protocolDisplayer.Display(this.iDuration, l.ej(1628125457));
		}
	}
}
