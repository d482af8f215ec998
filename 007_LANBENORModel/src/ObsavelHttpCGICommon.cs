/*
 * Defines request and response message types for a tagged binary protocol, plus one event-argument
 * class for settings changes. Each message class derives from ProtocolStruct and keeps its data in
 * private fields behind properties. WriteTo wraps the incoming encode stream and writes each field
 * under a numeric tag counting up from 0. ReadFrom reads the same tags back in the same order, and
 * Display prints every field next to its name through a ProtocolDisplayer. Most requests carry a
 * UserInfo, and some also carry an AccountTicket; responses carry a return code, a count, an id, a
 * map or tip strings. SettingArgs fixes its values at construction and derives IsTrend from the
 * line type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Request with three tagged fields: an account id at tag 0, the caller's UserInfo at tag 1 and
    /// an int-to-int map at tag 2. The tag numbers in WriteTo and ReadFrom are what match a field
    /// to its slot on the wire. Reordering the lines leaves the tags intact, but changing a number
    /// on only one side makes the reader fill the wrong property.
    /// </summary>
    public sealed class SetAccountPushButtonReq : ProtocolStruct {
        public SetAccountPushButtonReq()
             {
        }

        /// <summary>
        /// Stored as a long and encoded through the plain Write overload. Compare iDstAccountId in
        /// SetUserRelationReq, which is also a long but goes through the UInt32 write and read
        /// pair.
        /// </summary>
        private long accountId;
        public long iAccountId {
            get {return accountId;}
            set {
                accountId = value;
            }
        }
        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        /// <summary>
        /// Starts as null. It gets a value only when a caller assigns one or when ReadFrom returns
        /// one; the constructor does not create it.
        /// </summary>
        private Dictionary<int, int> msgPushButton;
        public Dictionary<int, int> mMsgPushButton {
            get {return msgPushButton;}
            set {
                msgPushButton = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            // Each WriteTo in this file builds its own ProtocolEncodeStream around the stream it
            // is given and writes through that wrapper. The wrapper is a local, so nothing about
            // it survives the call.
            var os_ = new ProtocolEncodeStream(es);
            // Fields are written in tag order 0, 1, 2, the same order in which they are declared.
            os_.Write(iAccountId, 0);
            os_.Write(stUserInfo, 1);
            os_.Write(mMsgPushButton, 2);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            // Scalar and string reads pass the property's current value as the first argument and
            // store whatever comes back. A value set before the read is therefore what the call
            // receives for that tag.
            iAccountId = _is.Read(this.iAccountId, 0, false);
            // Struct-typed fields use the Read<T>(tag, flag) form, which takes no current value;
            // the property is replaced by the returned object.
            stUserInfo = _is.Read<UserInfo>(1, false);
            // Maps use the two-type-argument Read and receive the existing dictionary, which is
            // null on a fresh instance.
            mMsgPushButton = _is.Read<int, int>(mMsgPushButton, 2, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            // Display labels come from string literals, not from the property names. Renaming a
            // property therefore leaves its printed label unchanged unless the literal is edited
            // too.
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(iAccountId, "iAccountId");
            _ds_.Display(stUserInfo, "stUserInfo");
            _ds_.Display(mMsgPushButton, "mMsgPushButton");
        }
    }
    /// <summary>
    /// Response holding one int-to-int map. Tags restart at 0 in every class, so the map that sits
    /// at tag 2 in the request sits at tag 0 here.
    /// </summary>
    public sealed class SetAccountPushButtonRsp : ProtocolStruct {
        public SetAccountPushButtonRsp()
             {
        }

        private Dictionary<int, int> msgPushButton;
        public Dictionary<int, int> mMsgPushButton {
            get {return msgPushButton;}
            set {
                msgPushButton = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(mMsgPushButton, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            mMsgPushButton = _is.Read<int, int>(mMsgPushButton, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(mMsgPushButton, "mMsgPushButton");
        }
    }
    /// <summary>
    /// Request whose only content is the caller's UserInfo, at tag 0.
    /// </summary>
    public sealed class SetAccountToGuidReq : ProtocolStruct {
        public SetAccountToGuidReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
        }
    }
    /// <summary>
    /// Response carrying a single int result at tag 0. A new instance holds 0 until it is read or
    /// assigned.
    /// </summary>
    public sealed class SetAccountToGuidRsp : ProtocolStruct {
        public SetAccountToGuidRsp()
             {
        }

        private int ret;
        public int iRet {
            get {return ret;}
            set {
                ret = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(iRet, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            // The current iRet, 0 on a fresh object, is passed in, and the value returned for tag
            // 0 overwrites it.
            iRet = _is.Read(this.iRet, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(iRet, "iRet");
        }
    }
    /// <summary>
    /// Same layout as SetAccountToGuidReq: one UserInfo at tag 0, with no other data.
    /// </summary>
    public sealed class SetDeviceTokenToAccountIdReq : ProtocolStruct {
        public SetDeviceTokenToAccountIdReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
        }
    }
    /// <summary>
    /// Response with one int result at tag 0, the same layout as SetAccountToGuidRsp.
    /// </summary>
    public sealed class SetDeviceTokenToAccountIdRsp : ProtocolStruct {
        public SetDeviceTokenToAccountIdRsp()
             {
        }

        private int ret;
        public int iRet {
            get {return ret;}
            set {
                ret = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(iRet, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            iRet = _is.Read(this.iRet, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(iRet, "iRet");
        }
    }
    /// <summary>
    /// Request with six tagged fields. Tags 0 to 5 are, in order, the user info, a feed id, a
    /// list-type value, a key string, a set-type value and a feed-type value.
    /// </summary>
    public sealed class SetFeedListReq : ProtocolStruct {
        public SetFeedListReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        /// <summary>
        /// String fields in this file start as string.Empty rather than null, so a fresh instance
        /// writes empty text for them. UserInfo, map and list fields, by contrast, start as null.
        /// </summary>
        private string feedId = string.Empty;
        public string sFeedId {
            get {return feedId;}
            set {
                feedId = value;
            }
        }
        private int feedListType;
        public int eFeedListType {
            get {return feedListType;}
            set {
                feedListType = value;
            }
        }
        private string key = string.Empty;
        public string sKey {
            get {return key;}
            set {
                key = value;
            }
        }
        private int setFeedListType;
        public int eSetFeedListType {
            get {return setFeedListType;}
            set {
                setFeedListType = value;
            }
        }
        /// <summary>
        /// The only field in this file with a non-zero numeric default. A new SetFeedListReq writes
        /// 1 at tag 5 unless the caller changes it, while its two other int fields write 0.
        /// </summary>
        private int feedType = (0x01);
        public int eFeedType {
            get {return feedType;}
            set {
                feedType = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
            os_.Write(sFeedId, 1);
            os_.Write(eFeedListType, 2);
            os_.Write(sKey, 3);
            os_.Write(eSetFeedListType, 4);
            os_.Write(eFeedType, 5);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sFeedId = _is.Read(this.sFeedId, 1, false);
            eFeedListType = _is.Read(this.eFeedListType, 2, false);
            sKey = _is.Read(this.sKey, 3, false);
            eSetFeedListType = _is.Read(this.eSetFeedListType, 4, false);
            // The current eFeedType, which is 1 on a new object, is what this read receives for
            // tag 5.
            eFeedType = _is.Read(this.eFeedType, 5, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
            _ds_.Display(sFeedId, "sFeedId");
            _ds_.Display(eFeedListType, "eFeedListType");
            _ds_.Display(sKey, "sKey");
            _ds_.Display(eSetFeedListType, "eSetFeedListType");
            _ds_.Display(eFeedType, "eFeedType");
        }
    }
    /// <summary>
    /// Response carrying one int count at tag 0.
    /// </summary>
    public sealed class SetFeedListRsp : ProtocolStruct {
        public SetFeedListRsp()
             {
        }

        private int totalSize;
        public int iTotalSize {
            get {return totalSize;}
            set {
                totalSize = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(iTotalSize, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            iTotalSize = _is.Read(this.iTotalSize, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(iTotalSize, "iTotalSize");
        }
    }
    /// <summary>
    /// Response with six fields: two int codes at tags 0 and 1, and four tip strings at tags 2 to
    /// 5. Each string starts as string.Empty, so a tip that the sender never sets still encodes as
    /// empty text.
    /// </summary>
    public sealed class SetFunctionRsp : ProtocolStruct {
        public SetFunctionRsp()
             {
        }

        private int opCode;
        public int eOPCode {
            get {return opCode;}
            set {
                opCode = value;
            }
        }
        private int funcType;
        public int eFuncType {
            get {return funcType;}
            set {
                funcType = value;
            }
        }
        private string opSuccTips = string.Empty;
        public string sOpSuccTips {
            get {return opSuccTips;}
            set {
                opSuccTips = value;
            }
        }
        private string opFailTips = string.Empty;
        public string sOpFailTips {
            get {return opFailTips;}
            set {
                opFailTips = value;
            }
        }
        private string opInProcTips = string.Empty;
        public string sOpInProcTips {
            get {return opInProcTips;}
            set {
                opInProcTips = value;
            }
        }
        private string opNoNeedTips = string.Empty;
        public string sOpNoNeedTips {
            get {return opNoNeedTips;}
            set {
                opNoNeedTips = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            // The two int codes come first, then the tip strings. ReadFrom below must keep this
            // same tag-to-field mapping.
            os_.Write(eOPCode, 0);
            os_.Write(eFuncType, 1);
            os_.Write(sOpSuccTips, 2);
            os_.Write(sOpFailTips, 3);
            os_.Write(sOpInProcTips, 4);
            os_.Write(sOpNoNeedTips, 5);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            eOPCode = _is.Read(this.eOPCode, 0, false);
            eFuncType = _is.Read(this.eFuncType, 1, false);
            sOpSuccTips = _is.Read(this.sOpSuccTips, 2, false);
            sOpFailTips = _is.Read(this.sOpFailTips, 3, false);
            sOpInProcTips = _is.Read(this.sOpInProcTips, 4, false);
            sOpNoNeedTips = _is.Read(this.sOpNoNeedTips, 5, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(eOPCode, "eOPCode");
            _ds_.Display(eFuncType, "eFuncType");
            _ds_.Display(sOpSuccTips, "sOpSuccTips");
            _ds_.Display(sOpFailTips, "sOpFailTips");
            _ds_.Display(sOpInProcTips, "sOpInProcTips");
            _ds_.Display(sOpNoNeedTips, "sOpNoNeedTips");
        }
    }
    /// <summary>
    /// Request carrying only a UserInfo at tag 0, the same single-field shape as the other
    /// Set...Req types above.
    /// </summary>
    public sealed class SetGuidToUserInfoReq : ProtocolStruct {
        public SetGuidToUserInfoReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
        }
    }
    /// <summary>
    /// Request with five fields: user info at tag 0, account ticket at tag 1, room id at tag 2, an
    /// int status at tag 3 and a theme string at tag 4.
    /// </summary>
    public sealed class SetLiveRoomReq : ProtocolStruct {
        public SetLiveRoomReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        /// <summary>
        /// Starts as null, like the UserInfo field. Both are read with the Read&lt;T&gt; form,
        /// which replaces the reference outright.
        /// </summary>
        private AccountTicket accountTicket;
        public AccountTicket stAccountTicket {
            get {return accountTicket;}
            set {
                accountTicket = value;
            }
        }
        private string roomId = string.Empty;
        public string sRoomId {
            get {return roomId;}
            set {
                roomId = value;
            }
        }
        private int status;
        public int iStatus {
            get {return status;}
            set {
                status = value;
            }
        }
        private string liveTheme = string.Empty;
        public string sLiveTheme {
            get {return liveTheme;}
            set {
                liveTheme = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
            os_.Write(stAccountTicket, 1);
            os_.Write(sRoomId, 2);
            os_.Write(iStatus, 3);
            os_.Write(sLiveTheme, 4);
        }
        /// <summary>
        /// The two struct fields are read first, then the scalar and string fields in the same tag
        /// order that WriteTo uses.
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            sRoomId = _is.Read(this.sRoomId, 2, false);
            iStatus = _is.Read(this.iStatus, 3, false);
            sLiveTheme = _is.Read(this.sLiveTheme, 4, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
            _ds_.Display(stAccountTicket, "stAccountTicket");
            _ds_.Display(sRoomId, "sRoomId");
            _ds_.Display(iStatus, "iStatus");
            _ds_.Display(sLiveTheme, "sLiveTheme");
        }
    }
    /// <summary>
    /// Response that returns a room id string at tag 0.
    /// </summary>
    public sealed class SetLiveRoomRsp : ProtocolStruct {
        public SetLiveRoomRsp()
             {
        }

        private string roomId = string.Empty;
        public string sRoomId {
            get {return roomId;}
            set {
                roomId = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(sRoomId, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            sRoomId = _is.Read(this.sRoomId, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(sRoomId, "sRoomId");
        }
    }
    /// <summary>
    /// Request with the user info at tag 0, the account ticket at tag 1 and an int type at tag 2.
    /// </summary>
    public sealed class SetLoginDayReq : ProtocolStruct {
        public SetLoginDayReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        private AccountTicket accountTicket;
        public AccountTicket stAccountTicket {
            get {return accountTicket;}
            set {
                accountTicket = value;
            }
        }
        private int type;
        public int iType {
            get {return type;}
            set {
                type = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
            os_.Write(stAccountTicket, 1);
            os_.Write(iType, 2);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iType = _is.Read(this.iType, 2, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
            _ds_.Display(stAccountTicket, "stAccountTicket");
            _ds_.Display(iType, "iType");
        }
    }
    /// <summary>
    /// Response carrying one int at tag 0, named as a count of days.
    /// </summary>
    public sealed class SetLoginDayRsp : ProtocolStruct {
        public SetLoginDayRsp()
             {
        }

        private int leftDays;
        public int iLeftDays {
            get {return leftDays;}
            set {
                leftDays = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(iLeftDays, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            iLeftDays = _is.Read(this.iLeftDays, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(iLeftDays, "iLeftDays");
        }
    }
    /// <summary>
    /// Response carrying one int result at tag 0.
    /// </summary>
    public sealed class SetUpInfoIdListRsp : ProtocolStruct {
        public SetUpInfoIdListRsp()
             {
        }

        private int ret;
        public int iRet {
            get {return ret;}
            set {
                ret = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(iRet, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            iRet = _is.Read(this.iRet, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(iRet, "iRet");
        }
    }
    /// <summary>
    /// Request with four fields: user info at tag 0, an int set type at tag 1, a target account id
    /// at tag 2 and an account ticket at tag 3. The ticket comes last here, whereas SetLiveRoomReq
    /// and SetLoginDayReq put it at tag 1.
    /// </summary>
    public sealed class SetUserRelationReq : ProtocolStruct {
        public SetUserRelationReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        private int setType;
        public int eSetType {
            get {return setType;}
            set {
                setType = value;
            }
        }
        /// <summary>
        /// Held as a long in memory, but WriteTo and ReadFrom move it through the UInt32 methods
        /// rather than the plain long overloads used for iAccountId.
        /// </summary>
        private long dstAccountId;
        public long iDstAccountId {
            get {return dstAccountId;}
            set {
                dstAccountId = value;
            }
        }
        private AccountTicket accountTicket;
        public AccountTicket stAccountTicket {
            get {return accountTicket;}
            set {
                accountTicket = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
            os_.Write(eSetType, 1);
            // Tag 2 goes through WriteUInt32 and is read back with ReadUInt32. Both sides must
            // keep this pairing; switching only one of them to the plain Write or Read would
            // change how tag 2 is encoded on one side but not the other.
            os_.WriteUInt32(iDstAccountId, 2);
            os_.Write(stAccountTicket, 3);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
            eSetType = _is.Read(this.eSetType, 1, false);
            // The counterpart of WriteUInt32 above. Its result is assigned back into the long
            // property.
            iDstAccountId = _is.ReadUInt32(this.iDstAccountId, 2, false);
            stAccountTicket = _is.Read<AccountTicket>(3, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
            _ds_.Display(eSetType, "eSetType");
            _ds_.Display(iDstAccountId, "iDstAccountId");
            _ds_.Display(stAccountTicket, "stAccountTicket");
        }
    }
    /// <summary>
    /// Response carrying one int return code at tag 0.
    /// </summary>
    public sealed class SetUserRelationRsp : ProtocolStruct {
        public SetUserRelationRsp()
             {
        }

        private int retCode;
        public int iRetCode {
            get {return retCode;}
            set {
                retCode = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(iRetCode, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            iRetCode = _is.Read(this.iRetCode, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(iRetCode, "iRetCode");
        }
    }
    /// <summary>
    /// Request built around a UserSession at tag 0 instead of a UserInfo. It is read with the same
    /// Read&lt;T&gt; form, which replaces the whole object.
    /// </summary>
    public sealed class SetUserSessionReq : ProtocolStruct {
        public SetUserSessionReq()
             {
        }

        private UserSession session;
        public UserSession stSession {
            get {return session;}
            set {
                session = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stSession, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stSession = _is.Read<UserSession>(0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stSession, "stSession");
        }
    }
    /// <summary>
    /// Response returning one session key string at tag 0. The string starts empty on a new
    /// instance.
    /// </summary>
    public sealed class SetUserSessionRsp : ProtocolStruct {
        public SetUserSessionRsp()
             {
        }

        private string dtSessionKey = string.Empty;
        public string sDtSessionKey {
            get {return dtSessionKey;}
            set {
                dtSessionKey = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(sDtSessionKey, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            sDtSessionKey = _is.Read(this.sDtSessionKey, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(sDtSessionKey, "sDtSessionKey");
        }
    }
    /// <summary>
    /// Event payload for a settings change. Its four inputs are set once by the constructor, and
    /// IsTrend is computed from one of them. Unlike the classes above, it takes no part in encoding
    /// or decoding.
    /// </summary>
    public class SettingArgs : EventArgs
    {
        private ModuleIdEnum targetModule;
        /// <summary>
        /// Every property here has a private setter, so outside code can read the values but cannot
        /// change them after construction.
        /// </summary>
        public ModuleIdEnum TargetModule { get { return targetModule; } private set { this.targetModule = value; } }
        private E_K_LINE_TYPE lineType;
        public E_K_LINE_TYPE LineType { get { return lineType; } private set { this.lineType = value; } }
        private bool isTrend;
        public bool IsTrend { get { return isTrend; } private set { this.isTrend = value; } }
        private TUserParam param;
        /// <summary>
        /// Whatever is passed as param is stored directly.
        /// </summary>
        public TUserParam Param { get { return param; } private set { this.param = value; } }
        private GlobalConfigTypeEnum targetConfigType;
        public GlobalConfigTypeEnum TargetConfigType { get { return targetConfigType; } private set { this.targetConfigType = value; } }
        /// <summary>
        /// The constructor is the only place where values are assigned. The property assignments
        /// follow the parameter order, except that IsTrend is set last from lineType.
        /// </summary>
        public SettingArgs(ModuleIdEnum targetModule, E_K_LINE_TYPE lineType, GlobalConfigTypeEnum targetConfigType, TUserParam param)
        {
            this.TargetModule = targetModule;
            this.LineType = lineType;
            this.TargetConfigType = targetConfigType;
            this.Param = param;
            // IsTrend is true only when lineType equals E_K_LINE_TYPE.E_TREND. Passing E_TREND
            // gives true, and any other line type gives false. It always follows the lineType
            // argument and has no setter of its own that callers can reach.
            this.IsTrend = lineType == E_K_LINE_TYPE.E_TREND;
        }
    }
    /// <summary>
    /// Request with user info at tag 0, a security code string at tag 1 and a list of float values
    /// at tag 2.
    /// </summary>
    public sealed class ShapeChooseStockReq : ProtocolStruct {
        public ShapeChooseStockReq()
             {
        }

        private UserInfo userInfo;
        public UserInfo stUserInfo {
            get {return userInfo;}
            set {
                userInfo = value;
            }
        }
        private string dtSecCode = string.Empty;
        public string sDtSecCode {
            get {return dtSecCode;}
            set {
                dtSecCode = value;
            }
        }
        /// <summary>
        /// Starts as null. ReadFrom passes the current list to the generic list Read and replaces
        /// it with the result.
        /// </summary>
        private List<float> close;
        public List<float> vtClose {
            get {return close;}
            set {
                close = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(stUserInfo, 0);
            os_.Write(sDtSecCode, 1);
            os_.Write(vtClose, 2);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
            // The single-type-argument Read is the list form. It is given the existing vtClose and
            // returns the list that the property is set to.
            vtClose = _is.Read<float>(vtClose, 2, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(stUserInfo, "stUserInfo");
            _ds_.Display(sDtSecCode, "sDtSecCode");
            _ds_.Display(vtClose, "vtClose");
        }
    }
    /// <summary>
    /// Response holding a list of ShapeChooseStockRst entries at tag 0. The list is null until it
    /// is read or assigned.
    /// </summary>
    public sealed class ShapeChooseStockRsp : ProtocolStruct {
        public ShapeChooseStockRsp()
             {
        }

        private List<ShapeChooseStockRst> shapeRst;
        public List<ShapeChooseStockRst> vtShapeRst {
            get {return shapeRst;}
            set {
                shapeRst = value;
            }
        }
        override public void WriteTo(ProtocolEncodeStream es) {
            var os_ = new ProtocolEncodeStream(es);
            os_.Write(vtShapeRst, 0);
        }
        override public void ReadFrom(ProtocolDecodeStream _is) {
            // Uses the same list-read form as vtClose, here with the element type
            // ShapeChooseStockRst.
            vtShapeRst = _is.Read<ShapeChooseStockRst>(vtShapeRst, 0, false);
        }
        override public void Display(StringBuilder _os, int _level) {
            var _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(vtShapeRst, "vtShapeRst");
        }
    }
}
