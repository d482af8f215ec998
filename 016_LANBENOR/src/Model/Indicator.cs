/*
 * Holds a twenty-two-field record of ratios, counts and amounts under an account_id, and moves it
 * through the tagged protocol stream. WriteTo emits all tags 0 to 21 in declaration order.
 * ReadFrom splits the fields into a block at tags 0 to 12 read as required and a block at tags 13
 * to 21 read as not required. Display prints every field, including the later block, in tag order.
 * Nothing in the class derives one value from another, so each ratio is exactly what was assigned
 * or decoded.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class Indicator : ProtocolStruct
    {
        public Indicator()
        {
        }

        /// <summary>
        /// Starts as an empty string, so a freshly built Indicator never holds null in its only
        /// string field.
        /// </summary>
        private string m_account_id = string.Empty;
        private double m_pnl_ratio;
        private double m_pnl_ratio_annual;
        private double m_sharp_ratio;
        private double m_max_drawdown;
        private double m_risk_ratio;
        /// <summary>
        /// The four counts are ints stored apart from win_ratio. Setting win_count to 3 and
        /// lose_count to 1 leaves win_ratio unchanged, because no code here computes 0.75 or any
        /// other value from them.
        /// </summary>
        private int m_open_count;
        private int m_close_count;
        private int m_win_count;
        private int m_lose_count;
        private double m_win_ratio;
        /// <summary>
        /// created_at and updated_at are 64-bit integers at tags 11 and 12, the last two fields of
        /// the block ReadFrom treats as required.
        /// </summary>
        private long m_created_at;
        private long m_updated_at;
        /// <summary>
        /// alpha through win_loss_ratio occupy tags 13 to 21, the block that ReadFrom reads with
        /// false as the required flag.
        /// </summary>
        private double m_alpha;
        private double m_beta;
        private double m_sortino_rate;
        private double m_information_ratio;
        private double m_bench_ratio;
        private double m_bench_annul_ratio;
        /// <summary>
        /// win_amount, loss_amount and win_loss_ratio are likewise independent: none is computed
        /// from the other two, so a sender that omits win_loss_ratio does not get it filled in from
        /// the amounts here.
        /// </summary>
        private double m_win_amount;
        private double m_loss_amount;
        private double m_win_loss_ratio;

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
        public double pnl_ratio
        {
            get
            {
                return m_pnl_ratio;
            }
            set
            {
                m_pnl_ratio = value;
            }
        }
        public double pnl_ratio_annual
        {
            get
            {
                return m_pnl_ratio_annual;
            }
            set
            {
                m_pnl_ratio_annual = value;
            }
        }
        public double sharp_ratio
        {
            get
            {
                return m_sharp_ratio;
            }
            set
            {
                m_sharp_ratio = value;
            }
        }
        public double max_drawdown
        {
            get
            {
                return m_max_drawdown;
            }
            set
            {
                m_max_drawdown = value;
            }
        }
        public double risk_ratio
        {
            get
            {
                return m_risk_ratio;
            }
            set
            {
                m_risk_ratio = value;
            }
        }
        public int open_count
        {
            get
            {
                return m_open_count;
            }
            set
            {
                m_open_count = value;
            }
        }
        public int close_count
        {
            get
            {
                return m_close_count;
            }
            set
            {
                m_close_count = value;
            }
        }
        public int win_count
        {
            get
            {
                return m_win_count;
            }
            set
            {
                m_win_count = value;
            }
        }
        public int lose_count
        {
            get
            {
                return m_lose_count;
            }
            set
            {
                m_lose_count = value;
            }
        }
        public double win_ratio
        {
            get
            {
                return m_win_ratio;
            }
            set
            {
                m_win_ratio = value;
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
        public double alpha
        {
            get
            {
                return m_alpha;
            }
            set
            {
                m_alpha = value;
            }
        }
        public double beta
        {
            get
            {
                return m_beta;
            }
            set
            {
                m_beta = value;
            }
        }
        public double sortino_rate
        {
            get
            {
                return m_sortino_rate;
            }
            set
            {
                m_sortino_rate = value;
            }
        }
        public double information_ratio
        {
            get
            {
                return m_information_ratio;
            }
            set
            {
                m_information_ratio = value;
            }
        }
        public double bench_ratio
        {
            get
            {
                return m_bench_ratio;
            }
            set
            {
                m_bench_ratio = value;
            }
        }
        public double bench_annul_ratio
        {
            get
            {
                return m_bench_annul_ratio;
            }
            set
            {
                m_bench_annul_ratio = value;
            }
        }
        public double win_amount
        {
            get
            {
                return m_win_amount;
            }
            set
            {
                m_win_amount = value;
            }
        }
        public double loss_amount
        {
            get
            {
                return m_loss_amount;
            }
            set
            {
                m_loss_amount = value;
            }
        }
        public double win_loss_ratio
        {
            get
            {
                return m_win_loss_ratio;
            }
            set
            {
                m_win_loss_ratio = value;
            }
        }

        #region Serialization
        /// <summary>
        /// Tags 0 to 21 must match the numbers ReadFrom uses for the same fields, and literal tags
        /// mean a new field needs its number chosen by hand in both methods.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Fields are written through a ProtocolEncodeStream built over es, and every field is
            // written whether or not ReadFrom treats it as required.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(account_id, 0);
            _os.Write(pnl_ratio, 1);
            _os.Write(pnl_ratio_annual, 2);
            _os.Write(sharp_ratio, 3);
            _os.Write(max_drawdown, 4);
            _os.Write(risk_ratio, 5);
            _os.Write(open_count, 6);
            _os.Write(close_count, 7);
            _os.Write(win_count, 8);
            _os.Write(lose_count, 9);
            _os.Write(win_ratio, 10);
            _os.Write(created_at, 11);
            _os.Write(updated_at, 12);
            _os.Write(alpha, 13);
            _os.Write(beta, 14);
            _os.Write(sortino_rate, 15);
            _os.Write(information_ratio, 16);
            _os.Write(bench_ratio, 17);
            _os.Write(bench_annul_ratio, 18);
            _os.Write(win_amount, 19);
            _os.Write(loss_amount, 20);
            _os.Write(win_loss_ratio, 21);
        }

        /// <summary>
        /// Reads fall into two groups: tags 0 to 12 pass true as the required flag, and tags 13 to
        /// 21 pass false. A new optional field added after tag 21 would follow the second pattern.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the property's current value as its first argument, and the
            // returned value is assigned back, so a reused instance is reassigned in tag order.
            account_id = _is.Read(account_id, 0, true);
            pnl_ratio = _is.Read(pnl_ratio, 1, true);
            pnl_ratio_annual = _is.Read(pnl_ratio_annual, 2, true);
            sharp_ratio = _is.Read(sharp_ratio, 3, true);
            max_drawdown = _is.Read(max_drawdown, 4, true);
            risk_ratio = _is.Read(risk_ratio, 5, true);
            open_count = _is.Read(open_count, 6, true);
            close_count = _is.Read(close_count, 7, true);
            win_count = _is.Read(win_count, 8, true);
            lose_count = _is.Read(lose_count, 9, true);
            win_ratio = _is.Read(win_ratio, 10, true);
            created_at = _is.Read(created_at, 11, true);
            updated_at = _is.Read(updated_at, 12, true);
            // From here to tag 21 each read is marked not required. The value handed to Read is
            // whatever the property held before the call, so a reused Indicator supplies its
            // previous value here rather than zero.
            alpha = _is.Read(alpha, 13, false);
            beta = _is.Read(beta, 14, false);
            sortino_rate = _is.Read(sortino_rate, 15, false);
            information_ratio = _is.Read(information_ratio, 16, false);
            bench_ratio = _is.Read(bench_ratio, 17, false);
            bench_annul_ratio = _is.Read(bench_annul_ratio, 18, false);
            win_amount = _is.Read(win_amount, 19, false);
            loss_amount = _is.Read(loss_amount, 20, false);
            win_loss_ratio = _is.Read(win_loss_ratio, 21, false);
        }

        /// <summary>
        /// Labels are literal copies of the property names in tag order, so renaming a property
        /// leaves the printed label as it was.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(account_id, "account_id");
            _ds.Display(pnl_ratio, "pnl_ratio");
            _ds.Display(pnl_ratio_annual, "pnl_ratio_annual");
            _ds.Display(sharp_ratio, "sharp_ratio");
            _ds.Display(max_drawdown, "max_drawdown");
            _ds.Display(risk_ratio, "risk_ratio");
            _ds.Display(open_count, "open_count");
            _ds.Display(close_count, "close_count");
            _ds.Display(win_count, "win_count");
            _ds.Display(lose_count, "lose_count");
            _ds.Display(win_ratio, "win_ratio");
            _ds.Display(created_at, "created_at");
            _ds.Display(updated_at, "updated_at");
            _ds.Display(alpha, "alpha");
            _ds.Display(beta, "beta");
            _ds.Display(sortino_rate, "sortino_rate");
            _ds.Display(information_ratio, "information_ratio");
            _ds.Display(bench_ratio, "bench_ratio");
            _ds.Display(bench_annul_ratio, "bench_annul_ratio");
            _ds.Display(win_amount, "win_amount");
            _ds.Display(loss_amount, "loss_amount");
            _ds.Display(win_loss_ratio, "win_loss_ratio");
        }
        #endregion
    }
}
