/*
 * Requests a list of question-and-answer records made up of the caller's UserInfo, a start id, an
 * end id and a company code, under tags 0 to 3. WriteTo, ReadFrom and Display handle the four
 * fields in that order. The company code is marked optional in its note, but its read passes false
 * like the others.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 董秘问答列表请求
    /// </summary>
    public sealed class DongmiQaListReq : ProtocolStruct
    {
        public DongmiQaListReq()
        {
        }
        /// <summary>
        /// Null until a caller assigns it or ReadFrom replaces it.
        /// </summary>
        private UserInfo stUserInfo_;
        /// <summary>
        /// (用户信息)
        /// <br>Type: UserInfo</br>
        /// <br>Null: false</br>
        /// </summary>
        public UserInfo stUserInfo
        {
            get
            {
                return stUserInfo_;
            }
            set
            {
                stUserInfo_ = value;
            }
        }

        private string sStartId_ = string.Empty;
        /// <summary>
        /// (请求头)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sStartId
        {
            get
            {
                return sStartId_;
            }
            set
            {
                sStartId_ = value;
            }
        }

        private string sEndId_ = string.Empty;
        /// <summary>
        /// (当前头)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sEndId
        {
            get
            {
                return sEndId_;
            }
            set
            {
                sEndId_ = value;
            }
        }

        /// <summary>
        /// Defaults to an empty string; this class has no separate marker for an unset code.
        /// </summary>
        private string sDtSecCode_ = string.Empty;
        /// <summary>
        /// (董秘问答所属公司，"交易所_代码" 如“上证_603508”，需要兼容简写格式——代码；不传则取所有的。)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// <br>Optional: true</br>
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return sDtSecCode_;
            }
            set
            {
                sDtSecCode_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // UserInfo is at tag 0 here, ahead of the two ids, and ReadFrom mirrors that order.
            _os.Write(stUserInfo, 0);
            _os.Write(sStartId, 1);
            _os.Write(sEndId, 2);
            _os.Write(sDtSecCode, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sStartId = _is.Read(sStartId, 1, false);
            sEndId = _is.Read(sEndId, 2, false);
            // Passes false like the other reads, even though the note marks this field optional.
            sDtSecCode = _is.Read(sDtSecCode, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, @"stUserInfo");
            _ds.Display(sStartId, @"sStartId");
            _ds.Display(sEndId, @"sEndId");
            _ds.Display(sDtSecCode, @"sDtSecCode");
        }
    }
}
