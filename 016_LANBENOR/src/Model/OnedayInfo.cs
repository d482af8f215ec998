/*
 * Bundles a list of Position records, a list of Order records, one Cash record and a trading-day
 * string under tags 0 to 3. This nests whole structs inside a single protocol message. WriteTo
 * writes each member in turn, ReadFrom reads them back, and Display prints them, all in the same
 * tag order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class OnedayInfo : ProtocolStruct
    {
        public OnedayInfo()
        {
        }

        /// <summary>
        /// The two lists and stCash start null; only sTradingday begins with a non-null value.
        /// </summary>
        private List<Position> m_vcPosition;
        private List<Order> m_vcOrder;
        private Cash m_stCash;
        private string m_sTradingday = string.Empty;

        public List<Position> vcPosition
        {
            get
            {
                return m_vcPosition;
            }
            set
            {
                m_vcPosition = value;
            }
        }
        public List<Order> vcOrder
        {
            get
            {
                return m_vcOrder;
            }
            set
            {
                m_vcOrder = value;
            }
        }
        public Cash stCash
        {
            get
            {
                return m_stCash;
            }
            set
            {
                m_stCash = value;
            }
        }
        public string sTradingday
        {
            get
            {
                return m_sTradingday;
            }
            set
            {
                m_sTradingday = value;
            }
        }

        #region Serialization
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcPosition, 0);
            _os.Write(vcOrder, 1);
            _os.Write(stCash, 2);
            _os.Write(sTradingday, 3);
        }

        /// <summary>
        /// Both lists are read as not required, while stCash and sTradingday are read as required.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vcPosition = _is.Read(vcPosition, 0, false);
            vcOrder = _is.Read(vcOrder, 1, false);
            // stCash uses the generic Read<Cash> overload, which takes no current value, unlike
            // the other three fields, which pass theirs in.
            stCash = _is.Read<Cash>(2, true);
            sTradingday = _is.Read(sTradingday, 3, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcPosition, "vcPosition");
            _ds.Display(vcOrder, "vcOrder");
            _ds.Display(stCash, "stCash");
            _ds.Display(sTradingday, "sTradingday");
        }
        #endregion
    }
}
