/*
 * Describes one domain entry made up of an id, a domain name and an int change-operation code,
 * which are written and read under tags 0, 1 and 2. DomainListInfo carries a list of these
 * entries. Display prints the three fields in tag order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// domainswitch & domainlist
    /// </summary>
    public sealed class DomainConfig : ProtocolStruct
    {
        public DomainConfig()
        {
        }
        private string sId_ = string.Empty;
        /// <summary>
        /// Id
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sId
        {
            get
            {
                return sId_;
            }
            set
            {
                sId_ = value;
            }
        }

        private string sDomain_ = string.Empty;
        /// <summary>
        /// (域名)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sDomain
        {
            get
            {
                return sDomain_;
            }
            set
            {
                sDomain_ = value;
            }
        }

        /// <summary>
        /// A bare int with no range check in this class; it is 0 when never set.
        /// </summary>
        private int iOpType_;
        /// <summary>
        /// (变更方式)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iOpType
        {
            get
            {
                return iOpType_;
            }
            set
            {
                iOpType_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // ReadFrom reads the same three tags in the same order, which keeps the two methods
            // symmetric.
            _os.Write(sId, 0);
            _os.Write(sDomain, 1);
            _os.Write(iOpType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sId = _is.Read(sId, 0, false);
            sDomain = _is.Read(sDomain, 1, false);
            iOpType = _is.Read(iOpType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sId, @"sId");
            _ds.Display(sDomain, @"sDomain");
            _ds.Display(iOpType, @"iOpType");
        }
    }
}
