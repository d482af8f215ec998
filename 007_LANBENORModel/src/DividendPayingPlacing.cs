/*
 * Describes one dividend payout event with three strings: a year, a description and an ex-dividend
 * date, all kept as text rather than as number or date types. WriteTo and ReadFrom use tags 0, 1
 * and 2 in that order, and Display prints the same three fields with their property names.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 分红派息事件
    /// </summary>
    public sealed class DividendPayingPlacing : ProtocolStruct
    {
        public DividendPayingPlacing()
        {
        }
        private string sYear_ = string.Empty;
        /// <summary>
        /// (年份)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sYear
        {
            get
            {
                return sYear_;
            }
            set
            {
                sYear_ = value;
            }
        }

        private string sDetail_ = string.Empty;
        /// <summary>
        /// (说明)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sDetail
        {
            get
            {
                return sDetail_;
            }
            set
            {
                sDetail_ = value;
            }
        }

        /// <summary>
        /// Held as a string, so this class checks no date format; a fresh instance carries an empty
        /// string.
        /// </summary>
        private string sDate_ = string.Empty;
        /// <summary>
        /// (除权除息日)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sDate
        {
            get
            {
                return sDate_;
            }
            set
            {
                sDate_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The tags follow declaration order. ReadFrom has to use the identical tag for each
            // field so that the two methods round-trip the struct.
            _os.Write(sYear, 0);
            _os.Write(sDetail, 1);
            _os.Write(sDate, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sYear = _is.Read(sYear, 0, false);
            sDetail = _is.Read(sDetail, 1, false);
            sDate = _is.Read(sDate, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sYear, @"sYear");
            _ds.Display(sDetail, @"sDetail");
            _ds.Display(sDate, @"sDate");
        }
    }
}
