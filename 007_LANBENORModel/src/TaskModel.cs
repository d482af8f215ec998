/*
 * Defines request and response messages for a tag-based binary protocol. Each is a sealed
 * ProtocolStruct that keeps private fields behind plain get/set properties. Every class repeats
 * one pattern. WriteTo builds an encode stream from the one passed in and writes each property
 * under a numeric tag. ReadFrom reads those same tags back from a decode stream into the
 * properties. Display appends each value, labelled with its property name, to a StringBuilder,
 * passing a level through to the displayer. The tag numbers, not the order the fields are declared
 * in, define the wire layout, so WriteTo and ReadFrom must agree on every tag and method. Several
 * messages hold other structs, such as UpgradeRsp, whose only field is an UpgradeInfo.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using Newtonsoft.Json;

namespace LANBENOR.Model
{
    /// <summary>
    /// Four fields on tags 0 to 3: an int op code followed by three strings. The strings start as
    /// string.Empty, so their getters return null only if a caller assigns null.
    /// </summary>
    public sealed class UpdateFaqConfigReq : ProtocolStruct
    {
        /// <summary>
        /// An int with no initializer, so it is 0 until set or decoded. WriteTo and ReadFrom both
        /// use tag 0 for it.
        /// </summary>
        private int opCode;
        private string reason = string.Empty;
        private string configContent = string.Empty;
        private string lastModifyPerson = string.Empty;
        public UpdateFaqConfigReq()
        {
        }
        #region Properties

        public int iOpCode
        {
            get
            {
                return opCode;
            }
            set
            {
                opCode = value;
            }
        }

        public string sReason
        {
            get
            {
                return reason;
            }
            set
            {
                reason = value;
            }
        }

        public string sConfigContent
        {
            get
            {
                return configContent;
            }
            set
            {
                configContent = value;
            }
        }

        public string sLastModifyPerson
        {
            get
            {
                return lastModifyPerson;
            }
            set
            {
                lastModifyPerson = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Writes through a ProtocolEncodeStream built from es, in tag order 0 to 3. ReadFrom uses
        /// the same four tags with the same property types. Changing a tag in one method and not in
        /// the other makes that field decode from the wrong slot.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(iOpCode, 0);
            encodeStream.Write(sReason, 1);
            encodeStream.Write(sConfigContent, 2);
            encodeStream.Write(sLastModifyPerson, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets three arguments: the property's current value, the tag and false. Its
            // result is assigned back to the property, so one ReadFrom call reassigns all four
            // fields of this instance.
            iOpCode = _is.Read(iOpCode, 0, false);
            sReason = _is.Read(sReason, 1, false);
            sConfigContent = _is.Read(sConfigContent, 2, false);
            sLastModifyPerson = _is.Read(sLastModifyPerson, 3, false);
        }

        /// <summary>
        /// Lists the fields in the same order as their tags. Each label is a verbatim string equal
        /// to the property name, so renaming a property needs the matching label changed by hand.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iOpCode, @"iOpCode");
            displayer.Display(sReason, @"sReason");
            displayer.Display(sConfigContent, @"sConfigContent");
            displayer.Display(sLastModifyPerson, @"sLastModifyPerson");
        }

        #endregion    
    }
    /// <summary>
    /// Four fields: a nested UserInfo, an AccountTicket, an int action and a list of string keys.
    /// The two structs and the list have no initializer, so they are null on a new instance.
    /// </summary>
    public sealed class UpdateFaverateVideoReq : ProtocolStruct
    {
        private UserInfo userInfo;
        private AccountTicket accountTicket;
        private int action;
        /// <summary>
        /// Stays null until a caller assigns a list or ReadFrom replaces it with the result of Read
        /// at tag 3.
        /// </summary>
        private List<string> videoKeys;
        public UpdateFaverateVideoReq()
        {
        }
        #region Properties

        public UserInfo stUserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }

        public AccountTicket stAccountTicket
        {
            get
            {
                return accountTicket;
            }
            set
            {
                accountTicket = value;
            }
        }

        public int iAction
        {
            get
            {
                return action;
            }
            set
            {
                action = value;
            }
        }

        public List<string> vVideoKey
        {
            get
            {
                return videoKeys;
            }
            set
            {
                videoKeys = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// The two nested structs go on tags 0 and 1, before the int action on tag 2 and the key
        /// list on tag 3. This matches field declaration order in this class.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stUserInfo, 0);
            encodeStream.Write(stAccountTicket, 1);
            encodeStream.Write(iAction, 2);
            encodeStream.Write(vVideoKey, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested structs are read with the generic Read<T>(tag, false), which takes no
            // current value. The int and the list, by contrast, pass their present value as the
            // first argument.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iAction = _is.Read(iAction, 2, false);
            // Passes the current list, possibly null, into Read for tag 3 and keeps whatever Read
            // returns.
            vVideoKey = _is.Read(vVideoKey, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, @"stUserInfo");
            displayer.Display(stAccountTicket, @"stAccountTicket");
            displayer.Display(iAction, @"iAction");
            displayer.Display(vVideoKey, @"vVideoKey");
        }

        #endregion    
    }
    /// <summary>
    /// Carries a single int result at tag 0. It is 0 on a new instance.
    /// </summary>
    public sealed class UpdateFaverateVideoRsp : ProtocolStruct
    {
        private int ret;
        public UpdateFaverateVideoRsp()
        {
        }
        #region Properties

        public int iRet
        {
            get
            {
                return ret;
            }
            set
            {
                ret = value;
            }
        }

        #endregion

        #region Override methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(iRet, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRet = _is.Read(iRet, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iRet, @"iRet");
        }

        #endregion    
    }
    /// <summary>
    /// Here the tag order differs from the field declaration order. The id is declared last but
    /// written at tag 1, and updateType is declared second but written at tag 2. Only the tags in
    /// WriteTo and ReadFrom set the layout.
    /// </summary>
    public sealed class UpdateFieldReq : ProtocolStruct
    {
        private UserInfo userInfo;
        /// <summary>
        /// Exposed as eUpd and carried as a plain int at tag 2. Nothing in this class limits which
        /// values it may take.
        /// </summary>
        private int updateType;
        /// <summary>
        /// A list of UpdateData with no initializer, so it is null until set or read. It is sent as
        /// one tagged field at tag 3.
        /// </summary>
        private List<UpdateData> updateData;
        /// <summary>
        /// Initialized to string.Empty. Exposed as sId and written at tag 1, right after the user
        /// info.
        /// </summary>
        private string id = string.Empty;
        public UpdateFieldReq()
        {
        }
        #region Properties

        public UserInfo stUserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }

        public string sId
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public int eUpd
        {
            get
            {
                return updateType;
            }
            set
            {
                updateType = value;
            }
        }

        public List<UpdateData> vtUpdateData
        {
            get
            {
                return updateData;
            }
            set
            {
                updateData = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Order on the wire: stUserInfo 0, sId 1, eUpd 2, vtUpdateData 3. ReadFrom below reads the
        /// same four tags with the same types.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stUserInfo, 0);
            encodeStream.Write(sId, 1);
            encodeStream.Write(eUpd, 2);
            encodeStream.Write(vtUpdateData, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is read generically at tag 0. The string, int and list that
            // follow pass their current values into Read for tags 1 to 3.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sId = _is.Read(sId, 1, false);
            eUpd = _is.Read(eUpd, 2, false);
            vtUpdateData = _is.Read(vtUpdateData, 3, false);
        }

        /// <summary>
        /// Display follows the tag order rather than the field declaration order, so sId is printed
        /// before eUpd.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, @"stUserInfo");
            displayer.Display(sId, @"sId");
            displayer.Display(eUpd, @"eUpd");
            displayer.Display(vtUpdateData, @"vtUpdateData");
        }

        #endregion    
    }
    /// <summary>
    /// An int status at tag 0 and a string return content at tag 1. The string starts as
    /// string.Empty.
    /// </summary>
    public sealed class UpdateFieldRsp : ProtocolStruct
    {
        private int status;
        private string returnContent = string.Empty;
        public UpdateFieldRsp()
        {
        }
        #region Properties

        public int iStatus
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public string sReturnContent
        {
            get
            {
                return returnContent;
            }
            set
            {
                returnContent = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Writes the status first, then the content. ReadFrom reads them back at the same tags 0
        /// and 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(iStatus, 0);
            encodeStream.Write(sReturnContent, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iStatus = _is.Read(iStatus, 0, false);
            sReturnContent = _is.Read(sReturnContent, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iStatus, @"iStatus");
            displayer.Display(sReturnContent, @"sReturnContent");
        }

        #endregion    
    }
    /// <summary>
    /// A string key at tag 0 and a list of PushData at tag 1. The list is null until assigned or
    /// decoded.
    /// </summary>
    public sealed class UpdateLocalCacheReq : ProtocolStruct
    {
        private string key = string.Empty;
        private List<PushData> pushData;
        public UpdateLocalCacheReq()
        {
        }
        #region Properties

        public string sKey
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        public List<PushData> vPushData
        {
            get
            {
                return pushData;
            }
            set
            {
                pushData = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// The key goes on tag 0 and the list on tag 1. ReadFrom uses the same pair, with the
        /// list's current value passed into Read.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(sKey, 0);
            encodeStream.Write(vPushData, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sKey = _is.Read(sKey, 0, false);
            vPushData = _is.Read(vPushData, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sKey, @"sKey");
            displayer.Display(vPushData, @"vPushData");
        }

        #endregion    
    }
    /// <summary>
    /// A list of day strings at tag 0 and an int at tag 1. This is the only class here whose int
    /// field has a non-zero initial value.
    /// </summary>
    public sealed class UpdateSecretDecisionArticleReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned. The list of day strings is the first field on the wire, at tag 0.
        /// </summary>
        private List<string> days;
        /// <summary>
        /// Starts at 5, so a new request writes 5 at tag 1 unless a caller changes it. ReadFrom
        /// also passes this current value into Read for tag 1, so on a fresh instance Read receives
        /// 5 rather than 0.
        /// </summary>
        private int valueAddedType = 5;
        public UpdateSecretDecisionArticleReq()
        {
        }
        #region Properties

        public List<string> vDay
        {
            get
            {
                return days;
            }
            set
            {
                days = value;
            }
        }

        public int iValueAddedType
        {
            get
            {
                return valueAddedType;
            }
            set
            {
                valueAddedType = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// vDay goes on tag 0 and iValueAddedType on tag 1. The default of 5 set at construction is
        /// what gets written if nothing reassigns it.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(vDay, 0);
            encodeStream.Write(iValueAddedType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vDay = _is.Read(vDay, 0, false);
            iValueAddedType = _is.Read(iValueAddedType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(vDay, @"vDay");
            displayer.Display(iValueAddedType, @"iValueAddedType");
        }

        #endregion    
    }
    /// <summary>
    /// User info at tag 0, an account id at tag 1 and an account ticket at tag 2.
    /// </summary>
    public sealed class UpdateTicketReq : ProtocolStruct
    {
        private UserInfo userInfo;
        /// <summary>
        /// Declared as long and exposed as iAccountId. It is the only field in these messages
        /// encoded with WriteUInt32 and decoded with ReadUInt32, so both methods must keep using
        /// that pair for tag 1.
        /// </summary>
        private long accountId;
        private AccountTicket accountTicket;
        public UpdateTicketReq()
        {
        }
        #region Properties

        public UserInfo stUserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }

        public long iAccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
            }
        }

        public AccountTicket stAccountTicket
        {
            get
            {
                return accountTicket;
            }
            set
            {
                accountTicket = value;
            }
        }

        #endregion

        #region Override methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stUserInfo, 0);
            // Uses WriteUInt32 rather than the plain Write overload used for every other field.
            // ReadFrom pairs it with ReadUInt32 on the same tag.
            encodeStream.WriteUInt32(iAccountId, 1);
            encodeStream.Write(stAccountTicket, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // Reads tag 1 with ReadUInt32, passing the current long value in, and assigns the
            // result back to the long property.
            iAccountId = _is.ReadUInt32(iAccountId, 1, false);
            stAccountTicket = _is.Read<AccountTicket>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, @"stUserInfo");
            displayer.Display(iAccountId, @"iAccountId");
            displayer.Display(stAccountTicket, @"stAccountTicket");
        }

        #endregion    
    }
    /// <summary>
    /// A ticket at tag 0, account info at tag 1 and a list of ThirdLoginInfo at tag 2. All three
    /// start null.
    /// </summary>
    public sealed class UpdateTicketRsp : ProtocolStruct
    {
        private AccountTicket accountTicket;
        private AccountInfo accountInfo;
        private List<ThirdLoginInfo> thirdLoginInfo;
        public UpdateTicketRsp()
        {
        }
        #region Properties

        public AccountTicket stAccountTicket
        {
            get
            {
                return accountTicket;
            }
            set
            {
                accountTicket = value;
            }
        }

        public AccountInfo stAccountInfo
        {
            get
            {
                return accountInfo;
            }
            set
            {
                accountInfo = value;
            }
        }

        public List<ThirdLoginInfo> vtThirdLoginInfo
        {
            get
            {
                return thirdLoginInfo;
            }
            set
            {
                thirdLoginInfo = value;
            }
        }

        #endregion

        #region Override methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stAccountTicket, 0);
            encodeStream.Write(stAccountInfo, 1);
            encodeStream.Write(vtThirdLoginInfo, 2);
        }

        /// <summary>
        /// Both nested structs are read with the generic Read&lt;T&gt; form. The list passes its
        /// current value, null on a new instance, into Read for tag 2.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stAccountTicket = _is.Read<AccountTicket>(0, false);
            stAccountInfo = _is.Read<AccountInfo>(1, false);
            vtThirdLoginInfo = _is.Read(vtThirdLoginInfo, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stAccountTicket, @"stAccountTicket");
            displayer.Display(stAccountInfo, @"stAccountInfo");
            displayer.Display(vtThirdLoginInfo, @"vtThirdLoginInfo");
        }

        #endregion    
    }
    /// <summary>
    /// Two ints on tags 0 and 1: a last-upgrade time and a count. Both default to 0.
    /// </summary>
    public sealed class UpgradeCacheInfo : ProtocolStruct
    {
        private int lastUpgradeTime;
        private int count;
        public UpgradeCacheInfo()
        {
        }
        #region Properties

        public int iLastUpgradeTime
        {
            get
            {
                return lastUpgradeTime;
            }
            set
            {
                lastUpgradeTime = value;
            }
        }

        public int iCount
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// iLastUpgradeTime goes on tag 0 and iCount on tag 1. ReadFrom reads the same two tags in
        /// the same order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(iLastUpgradeTime, 0);
            encodeStream.Write(iCount, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iLastUpgradeTime = _is.Read(iLastUpgradeTime, 0, false);
            iCount = _is.Read(iCount, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iLastUpgradeTime, @"iLastUpgradeTime");
            displayer.Display(iCount, @"iCount");
        }

        #endregion    
    }
    /// <summary>
    /// Thirteen fields on tags 0 to 12, mixing ints and strings. The tags follow the field
    /// declaration order, and every string field starts as string.Empty.
    /// </summary>
    public sealed class UpgradeInfo : ProtocolStruct
    {
        private int status;
        private string url = string.Empty;
        private string text = string.Empty;
        private string header = string.Empty;
        /// <summary>
        /// Held as a string, not a number, so a caller doing arithmetic on the size must parse it.
        /// It goes on tag 4.
        /// </summary>
        private string fileSize = string.Empty;
        private string releaseTime = string.Empty;
        private string title = string.Empty;
        /// <summary>
        /// The max version on tag 7 and the min version on tag 8 are plain ints. Nothing in this
        /// class checks that one is not below the other.
        /// </summary>
        private int maxVersion;
        private int minVersion;
        /// <summary>
        /// A string on tag 9. The struct only carries it, and no code here computes or compares it.
        /// </summary>
        private string md5 = string.Empty;
        private int version;
        private string versionName = string.Empty;
        /// <summary>
        /// An int, despite the property name isFreqControl. It is written and read at tag 12, the
        /// last tag in this struct.
        /// </summary>
        private int freqControl;
        public UpgradeInfo()
        {
        }
        #region Properties

        public int iStatus
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public string sURL
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        public string sText
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        public string sHeader
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }
        }

        public string sFileSize
        {
            get
            {
                return fileSize;
            }
            set
            {
                fileSize = value;
            }
        }

        public string sReleaseTime
        {
            get
            {
                return releaseTime;
            }
            set
            {
                releaseTime = value;
            }
        }

        public string sTitle
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public int iMaxVersion
        {
            get
            {
                return maxVersion;
            }
            set
            {
                maxVersion = value;
            }
        }

        public int iMinVersion
        {
            get
            {
                return minVersion;
            }
            set
            {
                minVersion = value;
            }
        }

        public string sMd5
        {
            get
            {
                return md5;
            }
            set
            {
                md5 = value;
            }
        }

        public int iVersion
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        public string sVersionName
        {
            get
            {
                return versionName;
            }
            set
            {
                versionName = value;
            }
        }

        public int isFreqControl
        {
            get
            {
                return freqControl;
            }
            set
            {
                freqControl = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Tags run 0 to 12 in declaration order, so the next free tag is 13. Inserting a field in
        /// the middle and renumbering would change the tag of every field after it.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(iStatus, 0);
            encodeStream.Write(sURL, 1);
            encodeStream.Write(sText, 2);
            encodeStream.Write(sHeader, 3);
            encodeStream.Write(sFileSize, 4);
            encodeStream.Write(sReleaseTime, 5);
            encodeStream.Write(sTitle, 6);
            encodeStream.Write(iMaxVersion, 7);
            encodeStream.Write(iMinVersion, 8);
            encodeStream.Write(sMd5, 9);
            encodeStream.Write(iVersion, 10);
            encodeStream.Write(sVersionName, 11);
            encodeStream.Write(isFreqControl, 12);
        }

        /// <summary>
        /// Mirrors WriteTo tag for tag. Each field's current value, an empty string or 0 on a fresh
        /// instance, is passed into Read along with its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iStatus = _is.Read(iStatus, 0, false);
            sURL = _is.Read(sURL, 1, false);
            sText = _is.Read(sText, 2, false);
            sHeader = _is.Read(sHeader, 3, false);
            sFileSize = _is.Read(sFileSize, 4, false);
            sReleaseTime = _is.Read(sReleaseTime, 5, false);
            sTitle = _is.Read(sTitle, 6, false);
            iMaxVersion = _is.Read(iMaxVersion, 7, false);
            iMinVersion = _is.Read(iMinVersion, 8, false);
            sMd5 = _is.Read(sMd5, 9, false);
            iVersion = _is.Read(iVersion, 10, false);
            sVersionName = _is.Read(sVersionName, 11, false);
            isFreqControl = _is.Read(isFreqControl, 12, false);
        }

        /// <summary>
        /// Lists all thirteen fields in tag order, each under its property name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iStatus, @"iStatus");
            displayer.Display(sURL, @"sURL");
            displayer.Display(sText, @"sText");
            displayer.Display(sHeader, @"sHeader");
            displayer.Display(sFileSize, @"sFileSize");
            displayer.Display(sReleaseTime, @"sReleaseTime");
            displayer.Display(sTitle, @"sTitle");
            displayer.Display(iMaxVersion, @"iMaxVersion");
            displayer.Display(iMinVersion, @"iMinVersion");
            displayer.Display(sMd5, @"sMd5");
            displayer.Display(iVersion, @"iVersion");
            displayer.Display(sVersionName, @"sVersionName");
            displayer.Display(isFreqControl, @"isFreqControl");
        }

        #endregion    
    }
    /// <summary>
    /// User info at tag 0, a client string at tag 1 and an int at tag 2. The tag order differs from
    /// the declaration order.
    /// </summary>
    public sealed class UpgradeReq : ProtocolStruct
    {
        private UserInfo userInfo;
        /// <summary>
        /// Declared before clientMd5 but written at tag 2, after sClientMd5 at tag 1. Its tag comes
        /// from WriteTo, not from its position in the class.
        /// </summary>
        private int checkFreq;
        private string clientMd5 = string.Empty;
        public UpgradeReq()
        {
        }
        #region Properties

        public UserInfo stUserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }

        public string sClientMd5
        {
            get
            {
                return clientMd5;
            }
            set
            {
                clientMd5 = value;
            }
        }

        public int iCheckFreq
        {
            get
            {
                return checkFreq;
            }
            set
            {
                checkFreq = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Order on the wire: stUserInfo 0, sClientMd5 1, iCheckFreq 2. ReadFrom uses the same
        /// tags.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stUserInfo, 0);
            encodeStream.Write(sClientMd5, 1);
            encodeStream.Write(iCheckFreq, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is read with Read<UserInfo>. The string and the int then pass
            // their current values into Read for tags 1 and 2.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sClientMd5 = _is.Read(sClientMd5, 1, false);
            iCheckFreq = _is.Read(iCheckFreq, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, @"stUserInfo");
            displayer.Display(sClientMd5, @"sClientMd5");
            displayer.Display(iCheckFreq, @"iCheckFreq");
        }

        #endregion    
    }
    /// <summary>
    /// Its only field is an UpgradeInfo at tag 0, so the thirteen-field layout of UpgradeInfo
    /// travels inside this response.
    /// </summary>
    public sealed class UpgradeRsp : ProtocolStruct
    {
        private UpgradeInfo upgradeInfo;
        public UpgradeRsp()
        {
        }
        #region Properties

        public UpgradeInfo stUpgradeInfo
        {
            get
            {
                return upgradeInfo;
            }
            set
            {
                upgradeInfo = value;
            }
        }

        #endregion

        #region Override methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stUpgradeInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Replaces the held UpgradeInfo with whatever the generic Read returns for tag 0.
            stUpgradeInfo = _is.Read<UpgradeInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUpgradeInfo, @"stUpgradeInfo");
        }

        #endregion    
    }
    /// <summary>
    /// A file name at tag 0 and the file content at tag 1, both strings starting as string.Empty.
    /// The content is a string, not a byte array.
    /// </summary>
    public sealed class UploadAppReq : ProtocolStruct
    {
        private string fileName = string.Empty;
        private string fileContent = string.Empty;
        public UploadAppReq()
        {
        }
        #region Properties

        public string sFileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string sFileContent
        {
            get
            {
                return fileContent;
            }
            set
            {
                fileContent = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// The name goes on tag 0 before the content on tag 1. ReadFrom reads the same pair.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(sFileName, 0);
            encodeStream.Write(sFileContent, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sFileName = _is.Read(sFileName, 0, false);
            sFileContent = _is.Read(sFileContent, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sFileName, @"sFileName");
            displayer.Display(sFileContent, @"sFileContent");
        }

        #endregion    
    }
    /// <summary>
    /// A single string, the download URL, at tag 0. It is empty until set or decoded.
    /// </summary>
    public sealed class UploadAppRsp : ProtocolStruct
    {
        private string downloadUrl = string.Empty;
        public UploadAppRsp()
        {
        }
        #region Properties

        public string sDownloadUrl
        {
            get
            {
                return downloadUrl;
            }
            set
            {
                downloadUrl = value;
            }
        }

        #endregion

        #region Override methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(sDownloadUrl, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDownloadUrl = _is.Read(sDownloadUrl, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDownloadUrl, @"sDownloadUrl");
        }

        #endregion    
    }
    /// <summary>
    /// User info, ticket, an int data type, a string suffix and raw bytes on tags 0 to 4. The tag
    /// order differs from the declaration order for the last two fields.
    /// </summary>
    public sealed class UploadDataReq : ProtocolStruct
    {
        private UserInfo userInfo;
        private AccountTicket accountTicket;
        private int dataType;
        /// <summary>
        /// A byte array with no initializer, so it is null on a new instance. It is declared before
        /// suffix but written at tag 4, after sSuffix at tag 3.
        /// </summary>
        private byte[] data;
        private string suffix = string.Empty;
        public UploadDataReq()
        {
        }
        #region Properties

        public UserInfo stUserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }

        public AccountTicket stAccountTicket
        {
            get
            {
                return accountTicket;
            }
            set
            {
                accountTicket = value;
            }
        }

        public int iDataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }

        public string sSuffix
        {
            get
            {
                return suffix;
            }
            set
            {
                suffix = value;
            }
        }

        public byte[] vData
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Order on the wire: stUserInfo 0, stAccountTicket 1, iDataType 2, sSuffix 3, vData 4.
        /// This is the only message here that carries a byte array.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stUserInfo, 0);
            encodeStream.Write(stAccountTicket, 1);
            encodeStream.Write(iDataType, 2);
            encodeStream.Write(sSuffix, 3);
            encodeStream.Write(vData, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The two nested structs are read generically at tags 0 and 1. The int, string and
            // byte array then pass their current values into Read for tags 2 to 4.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iDataType = _is.Read(iDataType, 2, false);
            sSuffix = _is.Read(sSuffix, 3, false);
            // Passes the current array, possibly null, into Read for tag 4 and stores the returned
            // array in vData.
            vData = _is.Read(vData, 4, false);
        }

        /// <summary>
        /// Lists the fields in tag order, so sSuffix is printed before vData.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stUserInfo, @"stUserInfo");
            displayer.Display(stAccountTicket, @"stAccountTicket");
            displayer.Display(iDataType, @"iDataType");
            displayer.Display(sSuffix, @"sSuffix");
            displayer.Display(vData, @"vData");
        }

        #endregion    
    }
    /// <summary>
    /// A single string at tag 0, the URL of the uploaded data. It starts as string.Empty.
    /// </summary>
    public sealed class UploadDataRsp : ProtocolStruct
    {
        private string dataUrl = string.Empty;
        public UploadDataRsp()
        {
        }
        #region Properties

        public string sDataUrl
        {
            get
            {
                return dataUrl;
            }
            set
            {
                dataUrl = value;
            }
        }

        #endregion

        #region Override methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(sDataUrl, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDataUrl = _is.Read(sDataUrl, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDataUrl, @"sDataUrl");
        }

        #endregion    
    }
    /// <summary>
    /// Its only field is a DomainListInfo at tag 0. The field is null on a new instance until
    /// assigned or decoded.
    /// </summary>
    public sealed class UptDomainListReq : ProtocolStruct
    {
        private DomainListInfo domainListInfo;
        public UptDomainListReq()
        {
        }
        #region Properties

        public DomainListInfo stDomainListInfo
        {
            get
            {
                return domainListInfo;
            }
            set
            {
                domainListInfo = value;
            }
        }

        #endregion

        #region Override methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(stDomainListInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Uses the generic Read<DomainListInfo> for tag 0 and replaces the held value with the
            // result.
            stDomainListInfo = _is.Read<DomainListInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stDomainListInfo, @"stDomainListInfo");
        }

        #endregion    
    }
}
