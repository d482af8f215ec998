/*
 * Carries a full domain list: a switch flag, a list of DomainConfig entries and an update mode,
 * under tags 0, 1 and 2. Two of the ints have non-zero defaults, so a fresh instance sends -1 and
 * 1 for them rather than 0. WriteTo, ReadFrom and Display handle the fields in tag order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 域名变更列表接口, 采用全量更新方式
    /// </summary>
    public sealed class DomainListInfo : ProtocolStruct
    {
        public DomainListInfo()
        {
        }
        /// <summary>
        /// Defaults to -1, the no-upgrade case in the note above, so an instance whose switch is
        /// never set carries that value.
        /// </summary>
        private int iSwitch_ = -1;
        /// <summary>
        /// (是否走域名配置本地分流 1-走分流 0-不走分流 -1-不进行升级)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iSwitch
        {
            get
            {
                return iSwitch_;
            }
            set
            {
                iSwitch_ = value;
            }
        }

        /// <summary>
        /// Null until assigned or read; nothing in this class creates an empty list.
        /// </summary>
        private List<DomainConfig> vDomainConf_;
        /// <summary>
        /// (域名配置列表)
        /// <br>Type: vector&lt;DomainConfig&gt;</br>
        /// <br>Null: false</br>
        /// </summary>
        public List<DomainConfig> vDomainConf
        {
            get
            {
                return vDomainConf_;
            }
            set
            {
                vDomainConf_ = value;
            }
        }

        /// <summary>
        /// Defaults to 1 rather than 0; the field is a plain int with no range check.
        /// </summary>
        private int iUptMode_ = 1;
        /// <summary>
        /// (升级方式)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iUptMode
        {
            get
            {
                return iUptMode_;
            }
            set
            {
                iUptMode_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iSwitch, 0);
            _os.Write<DomainConfig>(vDomainConf, 1);
            _os.Write(iUptMode, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iSwitch = _is.Read(iSwitch, 0, false);
            // The current list is passed into the read, and the returned list replaces it.
            vDomainConf = _is.Read<DomainConfig>(vDomainConf, 1, false);
            iUptMode = _is.Read(iUptMode, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iSwitch, @"iSwitch");
            _ds.Display<DomainConfig>(vDomainConf, @"vDomainConf");
            _ds.Display(iUptMode, @"iUptMode");
        }
    }
}
