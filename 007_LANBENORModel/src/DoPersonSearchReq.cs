/*
 * Requests a person search made up of the caller's UserInfo, the user's input text and a
 * match-type code, which are written and read under tags 0, 1 and 2. The input string is the only
 * field here read with true as the last Read argument, which matches its Null: true note; the
 * other two reads pass false. Display prints the three fields in tag order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 数据检索人员搜索请求
    /// </summary>
    public sealed class DoPersonSearchReq : ProtocolStruct
    {
        public DoPersonSearchReq()
        {
        }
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

        private string sUserInputStr_ = string.Empty;
        /// <summary>
        /// (输入字符串)
        /// <br>Type: string</br>
        /// <br>Null: true</br>
        /// </summary>
        public string sUserInputStr
        {
            get
            {
                return sUserInputStr_;
            }
            set
            {
                sUserInputStr_ = value;
            }
        }

        /// <summary>
        /// Defaults to 2, so an instance whose match type is never set sends 2 at tag 2.
        /// </summary>
        private int eSearchMatchType_ = 2;
        /// <summary>
        /// (人员搜索类型,1 模糊匹配，不填充默认为精准匹配 2)
        /// <br>Type: EPersonSearch</br>
        /// <br>Null: false</br>
        /// </summary>
        public int eSearchMatchType
        {
            get
            {
                return eSearchMatchType_;
            }
            set
            {
                eSearchMatchType_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sUserInputStr, 1);
            _os.Write(eSearchMatchType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // Unlike the other two reads in this method, this one passes true, in line with the
            // Null: true marking on sUserInputStr.
            sUserInputStr = _is.Read(sUserInputStr, 1, true);
            eSearchMatchType = _is.Read(eSearchMatchType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, @"stUserInfo");
            _ds.Display(sUserInputStr, @"sUserInputStr");
            _ds.Display(eSearchMatchType, @"eSearchMatchType");
        }
    }
}
