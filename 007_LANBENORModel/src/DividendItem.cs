/*
 * Groups the dividend events of one stock: a security code under tag 0 and a list of DividendInfo
 * entries under tag 1. WriteTo, ReadFrom and Display each handle the two fields in that order, and
 * each list element carries its own tagged fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 个股票分红项
    /// </summary>
    public sealed class DividendItem : ProtocolStruct
    {
        public DividendItem()
        {
        }
        private string sSecuCode_ = string.Empty;
        /// <summary>
        /// (股票代码)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sSecuCode
        {
            get
            {
                return sSecuCode_;
            }
            set
            {
                sSecuCode_ = value;
            }
        }

        /// <summary>
        /// Null until assigned or read; nothing in this class creates an empty list, so code that
        /// iterates it has to allow for null.
        /// </summary>
        private List<DividendInfo> vDividendInfo_;
        /// <summary>
        /// (分红详细信息)
        /// <br>Type: vector&lt;DividendInfo&gt;</br>
        /// <br>Null: false</br>
        /// </summary>
        public List<DividendInfo> vDividendInfo
        {
            get
            {
                return vDividendInfo_;
            }
            set
            {
                vDividendInfo_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sSecuCode, 0);
            _os.Write<DividendInfo>(vDividendInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSecuCode = _is.Read(sSecuCode, 0, false);
            // The current list is passed into the read, and the returned list replaces it.
            vDividendInfo = _is.Read<DividendInfo>(vDividendInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSecuCode, @"sSecuCode");
            _ds.Display<DividendInfo>(vDividendInfo, @"vDividendInfo");
        }
    }
}
