/*
 * Returns the outcome of a risk sync: an int result code, a message string and a string-to-string
 * map, under tags 0, 1 and 2. WriteTo and ReadFrom use the overloads with two type arguments for
 * the map, and Display prints all three fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class DoRiskSyncRsp : ProtocolStruct
    {
        public DoRiskSyncRsp()
        {
        }
        private int iReturnCode_;
        /// <summary>
        /// (结果)
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iReturnCode
        {
            get
            {
                return iReturnCode_;
            }
            set
            {
                iReturnCode_ = value;
            }
        }

        private string sReturnMsg_ = string.Empty;
        /// <summary>
        /// (文本信息)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sReturnMsg
        {
            get
            {
                return sReturnMsg_;
            }
            set
            {
                sReturnMsg_ = value;
            }
        }

        /// <summary>
        /// Starts null. As a Dictionary it allows only one value for each key, so it cannot hold
        /// two entries under the same name.
        /// </summary>
        private Dictionary<string, string> mContractPdfUrl_;
        /// <summary>
        /// (PDF URL 合同名-URL)
        /// <br>Type: map&lt;string,string&gt;</br>
        /// <br>Null: false</br>
        /// </summary>
        public Dictionary<string, string> mContractPdfUrl
        {
            get
            {
                return mContractPdfUrl_;
            }
            set
            {
                mContractPdfUrl_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iReturnCode, 0);
            _os.Write(sReturnMsg, 1);
            // The two type arguments give the key and value types to the map encoder; ReadFrom has
            // to use the same pair at tag 2.
            _os.Write<string, string>(mContractPdfUrl, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iReturnCode = _is.Read(iReturnCode, 0, false);
            sReturnMsg = _is.Read(sReturnMsg, 1, false);
            // The current map is passed into the read, and the returned map replaces it.
            mContractPdfUrl = _is.Read<string, string>(mContractPdfUrl, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iReturnCode, @"iReturnCode");
            _ds.Display(sReturnMsg, @"sReturnMsg");
            _ds.Display<string, string>(mContractPdfUrl, @"mContractPdfUrl");
        }
    }
}
