/*
 * Reports one access-count event: the caller's UserInfo, a feed id and title, an access type, and
 * the publishing account's id and nickname. WriteTo emits six fields under tags 0 to 5, ReadFrom
 * reads them back under the matching tags, and Display prints them in the same order. The
 * publisher id uses the unsigned 32-bit encoding and is held in a long, so the whole unsigned
 * range fits.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class DoAccessCountReq : ProtocolStruct
    {
        public DoAccessCountReq()
        {
        }
        private UserInfo stUserInfo_;
        /// <summary>
        /// (用户增加信息)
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
        /// Nothing in this class checks the pairing of id and title with eType described above; an
        /// empty string is the default when the id is not set.
        /// </summary>
        private string sFeedId_ = string.Empty;
        /// <summary>
        /// (帖子ID)(对于comment/query/suppot 类型: sFeedId+sFeedTitle；其他: 可填空字符串)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sFeedId
        {
            get
            {
                return sFeedId_;
            }
            set
            {
                sFeedId_ = value;
            }
        }

        /// <summary>
        /// Defaults to 1, so a request built without setting eType still carries type 1 on the
        /// wire. The property is a plain int, so this class does not restrict which codes it holds.
        /// </summary>
        private int eType_ = 1;
        /// <summary>
        /// (接口类型)
        /// <br>Type: EAccessCountType</br>
        /// <br>Null: false</br>
        /// </summary>
        public int eType
        {
            get
            {
                return eType_;
            }
            set
            {
                eType_ = value;
            }
        }

        private string sFeedTitle_ = string.Empty;
        /// <summary>
        /// (帖子标题)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sFeedTitle
        {
            get
            {
                return sFeedTitle_;
            }
            set
            {
                sFeedTitle_ = value;
            }
        }

        /// <summary>
        /// A long holds the unsigned 32-bit range; for example, 4000000000 is valid here but
        /// exceeds an int.
        /// </summary>
        private long iPubAccountId_;
        /// <summary>
        /// (发帖账号ID)
        /// <br>Type: uint32_t</br>
        /// <br>Null: false</br>
        /// </summary>
        public long iPubAccountId
        {
            get
            {
                return iPubAccountId_;
            }
            set
            {
                iPubAccountId_ = value;
            }
        }

        private string sPubNickName_ = string.Empty;
        /// <summary>
        /// (发帖账号昵称)
        /// <br>Type: string</br>
        /// <br>Null: false</br>
        /// </summary>
        public string sPubNickName
        {
            get
            {
                return sPubNickName_;
            }
            set
            {
                sPubNickName_ = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sFeedId, 1);
            _os.Write(eType, 2);
            _os.Write(sFeedTitle, 3);
            // Tag 4 uses the unsigned writer, and ReadFrom uses ReadUInt32 for the same tag, so
            // both sides agree on the encoding.
            _os.WriteUInt32(iPubAccountId, 4);
            _os.Write(sPubNickName, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // In this struct UserInfo sits at tag 0, while DiscoveryNewsReq puts it at tag 2; tags
            // are numbered separately for each struct.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sFeedId = _is.Read(sFeedId, 1, false);
            // The current eType is passed into the read; on a fresh instance that value is 1.
            eType = _is.Read(eType, 2, false);
            sFeedTitle = _is.Read(sFeedTitle, 3, false);
            iPubAccountId = _is.ReadUInt32(iPubAccountId, 4, false);
            sPubNickName = _is.Read(sPubNickName, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, @"stUserInfo");
            _ds.Display(sFeedId, @"sFeedId");
            _ds.Display(eType, @"eType");
            _ds.Display(sFeedTitle, @"sFeedTitle");
            _ds.Display(iPubAccountId, @"iPubAccountId");
            _ds.Display(sPubNickName, @"sPubNickName");
        }
    }
}
