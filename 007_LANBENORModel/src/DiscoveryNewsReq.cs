/*
 * Carries a news-list request as a tagged protocol struct. A start and an end id bound the
 * request, a nested UserInfo describes the caller, and four int fields select the news flag, the
 * top and topic support and the channel. WriteTo emits the seven fields under tags 0 through 6,
 * and ReadFrom reads them back under the same tags in the same order. Display prints them with
 * their property names. A field's tag in WriteTo must equal its tag in ReadFrom, or a peer decodes
 * the value into the wrong property.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    /// 发现左侧新闻请求
    /// </summary>
    public sealed class DiscoveryNewsReq : ProtocolStruct
    {
        public DiscoveryNewsReq()
        {
        }
        /// <summary>
        /// Starts as an empty string rather than null, so a request built without setting it still
        /// carries a string at tag 0; sEndId_ behaves the same way at tag 1.
        /// </summary>
        private string sStartId_ = string.Empty;
        /// <summary>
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
        /// Stays null until a caller assigns it or ReadFrom replaces it; the empty constructor
        /// creates no UserInfo.
        /// </summary>
        private UserInfo stUserInfo_;
        /// <summary>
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

        /// <summary>
        /// A plain int on the wire, so this class accepts any value, including codes not in the
        /// list above; it is 0 when never set.
        /// </summary>
        private int eNewsFlag_;
        /// <summary>
        /// (资讯标识) 0 帖子， 1 联系股分组帖子， 3上证e互动tab下股价联动相关帖子
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int eNewsFlag
        {
            get
            {
                return eNewsFlag_;
            }
            set
            {
                eNewsFlag_ = value;
            }
        }

        private int iSupportTop_;
        /// <summary>
        /// (是否支持置顶) $REQ 1 支持, 回包信息中有
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iSupportTop
        {
            get
            {
                return iSupportTop_;
            }
            set
            {
                iSupportTop_ = value;
            }
        }

        private int iSupportTopic_;
        /// <summary>
        /// (是否支持话题) $REQ 1 支持
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int iSupportTopic
        {
            get
            {
                return iSupportTopic_;
            }
            set
            {
                iSupportTopic_ = value;
            }
        }

        /// <summary>
        /// Left unset, the field is 0, which is the all-channels code in the list above.
        /// </summary>
        private int eChannelType_;
        /// <summary>
        /// 频道类型 0-全部（相关，融媒，视界 ） 1-相关 2 -融媒 3-视界, 4-问董秘 5-合规 
        /// <br>Type: int</br>
        /// <br>Null: false</br>
        /// </summary>
        public int eChannelType
        {
            get
            {
                return eChannelType_;
            }
            set
            {
                eChannelType_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the caller's stream in a new encoder, then writes every field in ascending tag
            // order from 0 to 6.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sStartId, 0);
            _os.Write(sEndId, 1);
            _os.Write(stUserInfo, 2);
            _os.Write(eNewsFlag, 3);
            _os.Write(iSupportTop, 4);
            _os.Write(iSupportTopic, 5);
            _os.Write(eChannelType, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The string and int reads are handed the property's current value and assign the
            // result back, while the UserInfo read at tag 2 takes only a tag and a flag and
            // replaces stUserInfo outright.
            sStartId = _is.Read(sStartId, 0, false);
            sEndId = _is.Read(sEndId, 1, false);
            stUserInfo = _is.Read<UserInfo>(2, false);
            eNewsFlag = _is.Read(eNewsFlag, 3, false);
            iSupportTop = _is.Read(iSupportTop, 4, false);
            iSupportTopic = _is.Read(iSupportTopic, 5, false);
            eChannelType = _is.Read(eChannelType, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Printing follows the same order as the tags, so the text dump lines up with the wire
            // layout.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sStartId, @"sStartId");
            _ds.Display(sEndId, @"sEndId");
            _ds.Display<UserInfo>(stUserInfo, @"stUserInfo");
            _ds.Display(eNewsFlag, @"eNewsFlag");
            _ds.Display(iSupportTop, @"iSupportTop");
            _ds.Display(iSupportTopic, @"iSupportTopic");
            _ds.Display(eChannelType, @"eChannelType");
        }
    }
}
