/*
 * Holds a twenty-two-field record and moves it through the tagged protocol stream. The fields are
 * two leading strings, an int, fifteen doubles, another int, an event-id string and two longs.
 * WriteTo, ReadFrom and Display each visit the fields in declaration order with tags 0 to 21. A
 * new field has to be added to all three methods with the same next tag. OnedayInfo embeds a Cash
 * under its own tag, so any layout change here also changes the encoding of that enclosing record.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class Cash : ProtocolStruct
    {
        public Cash()
        {
        }

        /// <summary>
        /// The three string fields start empty rather than null, so a freshly built Cash holds a
        /// non-null value in each of them until a caller assigns otherwise.
        /// </summary>
        private string m_account_id = string.Empty;
        private string m_account_name = string.Empty;
        /// <summary>
        /// currency and change_reason are plain ints, and this class never turns them into names or
        /// checks their range.
        /// </summary>
        private int m_currency;
        /// <summary>
        /// The fifteen doubles from nav to last_inout are independent. No setter computes one from
        /// another or checks sign or range, so any relation between them, such as available against
        /// balance, is only what the sender put in.
        /// </summary>
        private double m_nav;
        private double m_pnl;
        private double m_fpnl;
        private double m_frozen;
        private double m_order_frozen;
        private double m_available;
        private double m_balance;
        private double m_cum_inout;
        private double m_cum_trade;
        private double m_cum_pnl;
        private double m_cum_commission;
        private double m_last_trade;
        private double m_last_pnl;
        private double m_last_commission;
        private double m_last_inout;
        private int m_change_reason;
        private string m_change_event_id = string.Empty;
        /// <summary>
        /// created_at and updated_at are 64-bit integers, written and read as they are with no
        /// conversion of any kind.
        /// </summary>
        private long m_created_at;
        private long m_updated_at;

        public string account_id
        {
            get
            {
                return m_account_id;
            }
            set
            {
                m_account_id = value;
            }
        }
        public string account_name
        {
            get
            {
                return m_account_name;
            }
            set
            {
                m_account_name = value;
            }
        }
        public int currency
        {
            get
            {
                return m_currency;
            }
            set
            {
                m_currency = value;
            }
        }
        public double nav
        {
            get
            {
                return m_nav;
            }
            set
            {
                m_nav = value;
            }
        }
        public double pnl
        {
            get
            {
                return m_pnl;
            }
            set
            {
                m_pnl = value;
            }
        }
        public double fpnl
        {
            get
            {
                return m_fpnl;
            }
            set
            {
                m_fpnl = value;
            }
        }
        public double frozen
        {
            get
            {
                return m_frozen;
            }
            set
            {
                m_frozen = value;
            }
        }
        public double order_frozen
        {
            get
            {
                return m_order_frozen;
            }
            set
            {
                m_order_frozen = value;
            }
        }
        public double available
        {
            get
            {
                return m_available;
            }
            set
            {
                m_available = value;
            }
        }
        public double balance
        {
            get
            {
                return m_balance;
            }
            set
            {
                m_balance = value;
            }
        }
        public double cum_inout
        {
            get
            {
                return m_cum_inout;
            }
            set
            {
                m_cum_inout = value;
            }
        }
        public double cum_trade
        {
            get
            {
                return m_cum_trade;
            }
            set
            {
                m_cum_trade = value;
            }
        }
        public double cum_pnl
        {
            get
            {
                return m_cum_pnl;
            }
            set
            {
                m_cum_pnl = value;
            }
        }
        public double cum_commission
        {
            get
            {
                return m_cum_commission;
            }
            set
            {
                m_cum_commission = value;
            }
        }
        public double last_trade
        {
            get
            {
                return m_last_trade;
            }
            set
            {
                m_last_trade = value;
            }
        }
        public double last_pnl
        {
            get
            {
                return m_last_pnl;
            }
            set
            {
                m_last_pnl = value;
            }
        }
        public double last_commission
        {
            get
            {
                return m_last_commission;
            }
            set
            {
                m_last_commission = value;
            }
        }
        public double last_inout
        {
            get
            {
                return m_last_inout;
            }
            set
            {
                m_last_inout = value;
            }
        }
        public int change_reason
        {
            get
            {
                return m_change_reason;
            }
            set
            {
                m_change_reason = value;
            }
        }
        public string change_event_id
        {
            get
            {
                return m_change_event_id;
            }
            set
            {
                m_change_event_id = value;
            }
        }
        public long created_at
        {
            get
            {
                return m_created_at;
            }
            set
            {
                m_created_at = value;
            }
        }
        public long updated_at
        {
            get
            {
                return m_updated_at;
            }
            set
            {
                m_updated_at = value;
            }
        }

        #region Serialization
        /// <summary>
        /// Tags run 0 to 21 with no gaps, one per field in declaration order. ReadFrom must use the
        /// identical number for each field so that each value lands in the right property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Fields are written through a ProtocolEncodeStream built over es rather than through
            // es directly, the same pattern every struct in this model follows.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(account_id, 0);
            _os.Write(account_name, 1);
            _os.Write(currency, 2);
            _os.Write(nav, 3);
            _os.Write(pnl, 4);
            _os.Write(fpnl, 5);
            _os.Write(frozen, 6);
            _os.Write(order_frozen, 7);
            _os.Write(available, 8);
            _os.Write(balance, 9);
            _os.Write(cum_inout, 10);
            _os.Write(cum_trade, 11);
            _os.Write(cum_pnl, 12);
            _os.Write(cum_commission, 13);
            _os.Write(last_trade, 14);
            _os.Write(last_pnl, 15);
            _os.Write(last_commission, 16);
            _os.Write(last_inout, 17);
            // Tags are literal numbers, so inserting a field in the middle means renumbering every
            // later Write, and its matching Read, by hand.
            _os.Write(change_reason, 18);
            _os.Write(change_event_id, 19);
            _os.Write(created_at, 20);
            _os.Write(updated_at, 21);
        }

        /// <summary>
        /// All twenty-two reads pass true as the required flag, unlike Indicator, whose tags from
        /// 13 on are read as not required.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the property's current value as its first argument, and the
            // result replaces it, so a reused Cash is reassigned field by field in tag order.
            account_id = _is.Read(account_id, 0, true);
            account_name = _is.Read(account_name, 1, true);
            currency = _is.Read(currency, 2, true);
            nav = _is.Read(nav, 3, true);
            pnl = _is.Read(pnl, 4, true);
            fpnl = _is.Read(fpnl, 5, true);
            frozen = _is.Read(frozen, 6, true);
            order_frozen = _is.Read(order_frozen, 7, true);
            available = _is.Read(available, 8, true);
            balance = _is.Read(balance, 9, true);
            cum_inout = _is.Read(cum_inout, 10, true);
            cum_trade = _is.Read(cum_trade, 11, true);
            cum_pnl = _is.Read(cum_pnl, 12, true);
            cum_commission = _is.Read(cum_commission, 13, true);
            last_trade = _is.Read(last_trade, 14, true);
            last_pnl = _is.Read(last_pnl, 15, true);
            last_commission = _is.Read(last_commission, 16, true);
            last_inout = _is.Read(last_inout, 17, true);
            // change_reason is taken as whatever int the stream yields, with no range check before
            // it is stored.
            change_reason = _is.Read(change_reason, 18, true);
            change_event_id = _is.Read(change_event_id, 19, true);
            created_at = _is.Read(created_at, 20, true);
            updated_at = _is.Read(updated_at, 21, true);
        }

        /// <summary>
        /// Output goes through a ProtocolDisplayer set up with the caller's builder and level. Each
        /// value is labelled with its property name as a literal string, so renaming a property
        /// keeps its old label unless the string is edited too.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(account_id, "account_id");
            _ds.Display(account_name, "account_name");
            _ds.Display(currency, "currency");
            _ds.Display(nav, "nav");
            _ds.Display(pnl, "pnl");
            _ds.Display(fpnl, "fpnl");
            _ds.Display(frozen, "frozen");
            _ds.Display(order_frozen, "order_frozen");
            _ds.Display(available, "available");
            _ds.Display(balance, "balance");
            _ds.Display(cum_inout, "cum_inout");
            _ds.Display(cum_trade, "cum_trade");
            _ds.Display(cum_pnl, "cum_pnl");
            _ds.Display(cum_commission, "cum_commission");
            _ds.Display(last_trade, "last_trade");
            _ds.Display(last_pnl, "last_pnl");
            _ds.Display(last_commission, "last_commission");
            _ds.Display(last_inout, "last_inout");
            _ds.Display(change_reason, "change_reason");
            _ds.Display(change_event_id, "change_event_id");
            _ds.Display(created_at, "created_at");
            _ds.Display(updated_at, "updated_at");
        }
        #endregion
    }
}
