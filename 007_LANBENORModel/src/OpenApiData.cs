/*
 * Holds records for tokens, tickets, user profiles, groups and recording settings, each derived
 * from ProtocolStruct so it can be encoded, decoded and printed. Every struct follows the same
 * pattern: properties wrap private fields, WriteTo wraps the given stream in a new
 * ProtocolEncodeStream and writes each field under a small fixed tag number, ReadFrom reads the
 * same tags back into the same properties, and Display prints each field by name through
 * ProtocolDisplayer. WriteTo and ReadFrom must agree on every tag and its type, or a decoded field
 * lands in the wrong property. Some structs nest others, such as WXJsonAddGroupRsp holding a
 * WXJsonGroupInfo, and the list structs carry items of other struct types.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;



namespace LANBENOR.Model
{

    /// <summary>
    ///  wx请求access_token  4.6 -A
    /// </summary>
    public sealed class WXJsonAccessToken : ProtocolStruct
    {
        /// <summary>
        ///  0-j
        /// </summary>
        public string access_token
        {
            get
            {
                return this._access_token;
            }
            set
            {
                this._access_token = value;
            }
        }

        /// <summary>
        ///  1-j
        /// </summary>
        public int expires_in
        {
            // Declared int here, while WXJsonAccessTokenRsp and WBJsonAccessTokenRsp declare
            // expires_in as long, so copying a value from either of those into this property needs
            // an explicit cast.
            get
            {
                return this._expires_in;
            }
            set
            {
                this._expires_in = value;
            }
        }

        /// <summary>
        /// Writes access_token under tag 0 and expires_in under tag 1; ReadFrom below reads these
        /// same two tags, so renumbering one side alone breaks the round trip.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.access_token, 0);
            _os.Write(this.expires_in, 1);
        }

        /// <summary>
        /// Each Read gets the property's current value along with the tag number, and its type
        /// argument must match the type written for that tag: string for 0, int for 1.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.access_token = _is.Read<string>(this.access_token, 0, false);
            this.expires_in = _is.Read<int>(this.expires_in, 1, false);
        }

        /// <summary>
        /// Appends each field to the builder at the given nesting level under its property name, in
        /// the same order as the tags.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.access_token, "access_token");
            _ds.Display<int>(this.expires_in, "expires_in");
        }

        private int _expires_in;
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh instance hands WriteTo and
        /// Display a non-null string; _expires_in above starts at zero.
        /// </summary>
        private string _access_token = string.Empty;
    }

    /// <summary>
    /// 微信获取code及access_token信息 4.9 B
    /// </summary>
    public sealed class WXJsonAccessTokenRsp : ProtocolStruct
    {
        /// <summary>
        /// 0-j
        /// </summary>
        public string access_token
        {
            get
            {
                return this._access_token;
            }
            set
            {
                this._access_token = value;
            }
        }

        /// <summary>
        /// 1-j
        /// </summary>
        public long expires_in
        {
            get
            {
                return this._expires_in;
            }
            set
            {
                this._expires_in = value;
            }
        }

        /// <summary>
        /// 2-j
        /// </summary>
        public string refresh_token
        {
            get
            {
                return this._refresh_token;
            }
            set
            {
                this._refresh_token = value;
            }
        }

        /// <summary>
        /// 3-j
        /// </summary>
        public string openid
        {
            get
            {
                return this._openid;
            }
            set
            {
                this._openid = value;
            }
        }

        /// <summary>
        /// 4-j
        /// </summary>
        public string scope
        {
            get
            {
                return this._scope;
            }
            set
            {
                this._scope = value;
            }
        }

        /// <summary>
        /// 5-j
        /// </summary>
        public string unionid
        {
            get
            {
                return this._unionid;
            }
            set
            {
                this._unionid = value;
            }
        }


        /// <summary>
        /// Writes six fields under tags 0 to 5 in declaration order; expires_in is a long here, so
        /// tag 1 goes through the long overload of Write.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.access_token, 0);
            _os.Write(this.expires_in, 1);
            _os.Write(this.refresh_token, 2);
            _os.Write(this.openid, 3);
            _os.Write(this.scope, 4);
            _os.Write(this.unionid, 5);
        }

        /// <summary>
        /// Reads tags 0 to 5 back into the same properties in the same order, passing each current
        /// value; tag 1 must be read as long to match WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.access_token = _is.Read<string>(this.access_token, 0, false);
            this.expires_in = _is.Read<long>(this.expires_in, 1, false);
            this.refresh_token = _is.Read<string>(this.refresh_token, 2, false);
            this.openid = _is.Read<string>(this.openid, 3, false);
            this.scope = _is.Read<string>(this.scope, 4, false);
            this.unionid = _is.Read<string>(this.unionid, 5, false);
        }

        /// <summary>
        /// Prints all six fields by property name; expires_in is shown through the long form of
        /// Display.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.access_token, "access_token");
            _ds.Display<long>(this.expires_in, "expires_in");
            _ds.Display<string>(this.refresh_token, "refresh_token");
            _ds.Display<string>(this.openid, "openid");
            _ds.Display<string>(this.scope, "scope");
            _ds.Display<string>(this.unionid, "unionid");
        }

        /// <summary>
        /// Every string field below starts as an empty string and _expires_in starts at zero, so a
        /// new instance written out carries no null strings.
        /// </summary>
        private long _expires_in;
        private string _access_token = string.Empty;
        private string _refresh_token = string.Empty;
        private string _openid = string.Empty;
        private string _scope = string.Empty;
        private string _unionid = string.Empty;
    }

    /// <summary>
    /// 微博获取code及access_token信息 4.5 A
    /// </summary>
    public sealed class WBJsonAccessTokenRsp : ProtocolStruct
    {
        /// <summary>
        /// 0-j
        /// </summary>
        public string access_token
        {
            get
            {
                return this._access_token;
            }
            set
            {
                this._access_token = value;
            }
        }

        /// <summary>
        /// 1-j
        /// </summary>
        public long expires_in
        {
            // A long, unlike the int expires_in of WXJsonAccessToken; tag 1 is written and read
            // with the long overloads.
            get
            {
                return this._expires_in;
            }
            set
            {
                this._expires_in = value;
            }
        }

        /// <summary>
        /// 2-j
        /// </summary>
        public long remind_in
        {
            get
            {
                return this._remind_in;
            }
            set
            {
                this._remind_in = value;
            }
        }

        /// <summary>
        ///3-j
        /// </summary>
        public string uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }

        /// <summary>
        /// Four fields under tags 0 to 3: the token string, two longs at tags 1 and 2, then uid as
        /// a string at tag 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.access_token, 0);
            _os.Write(this.expires_in, 1);
            _os.Write(this.remind_in, 2);
            _os.Write(this.uid, 3);
        }

        /// <summary>
        /// Mirrors WriteTo tag for tag; remind_in at tag 2 is read as long, and a type change on
        /// either side alone would break decoding of that tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.access_token = _is.Read<string>(this.access_token, 0, false);
            this.expires_in = _is.Read<long>(this.expires_in, 1, false);
            this.remind_in = _is.Read<long>(this.remind_in, 2, false);
            this.uid = _is.Read<string>(this.uid, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.access_token, "access_token");
            _ds.Display<long>(this.expires_in, "expires_in");
            _ds.Display<long>(this.remind_in, "remind_in");
            _ds.Display<string>(this.uid, "uid");
        }

        /// <summary>
        /// Both strings start empty and both longs start at zero.
        /// </summary>
        private string _access_token = string.Empty;
        private long _expires_in;
        private long _remind_in;
        private string _uid = string.Empty;
    }

    /// <summary>
    /// 微博获取用户信息 4.8 
    /// </summary>
    public sealed class WBJsonUserInfo : ProtocolStruct
    {
        /// <summary>
        ///
        ///0-j
        /// </summary>
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        ///
        ///1-j
        /// </summary>
        public string idstr
        {
            get
            {
                return this._idstr;
            }
            set
            {
                this._idstr = value;
            }
        }

        /// <summary>
        ///
        ///2-j
        /// </summary>
        public string screen_name
        {
            get
            {
                return this._screen_name;
            }
            set
            {
                this._screen_name = value;
            }
        }

        /// <summary>
        ///
        ///3-j
        /// </summary>
        public string gender
        {
            get
            {
                return this._gender;
            }
            set
            {
                this._gender = value;
            }
        }

        /// <summary>
        ///
        ///4-j
        /// </summary>
        public string location
        {
            get
            {
                return this._location;
            }
            set
            {
                this._location = value;
            }
        }

        /// <summary>
        ///
        ///5-j
        /// </summary>
        public string profile_image_url
        {
            get
            {
                return this._profile_image_url;
            }
            set
            {
                this._profile_image_url = value;
            }
        }

        /// <summary>
        /// 6-j
        /// </summary>
        public string avatar_large
        {
            get
            {
                return this._avatar_large;
            }
            set
            {
                this._avatar_large = value;
            }
        }

        /// <summary>
        /// 7-j
        /// </summary>
        public string avatar_hd
        {
            get
            {
                return this._avatar_hd;
            }
            set
            {
                this._avatar_hd = value;
            }
        }


        /// <summary>
        /// Writes eight fields under tags 0 to 7: id as an int at tag 0 and the seven string fields
        /// after it, in declaration order.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.id, 0);
            _os.Write(this.idstr, 1);
            _os.Write(this.screen_name, 2);
            _os.Write(this.gender, 3);
            _os.Write(this.location, 4);
            _os.Write(this.profile_image_url, 5);
            _os.Write(this.avatar_large, 6);
            _os.Write(this.avatar_hd, 7);
        }

        /// <summary>
        /// Reads tags 0 to 7 in the same order WriteTo uses; tag 0 is read as int and all the rest
        /// as string.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.id = _is.Read<int>(this.id, 0, false);
            this.idstr = _is.Read<string>(this.idstr, 1, false);
            this.screen_name = _is.Read<string>(this.screen_name, 2, false);
            this.gender = _is.Read<string>(this.gender, 3, false);
            this.location = _is.Read<string>(this.location, 4, false);
            this.profile_image_url = _is.Read<string>(this.profile_image_url, 5, false);
            this.avatar_large = _is.Read<string>(this.avatar_large, 6, false);
            this.avatar_hd = _is.Read<string>(this.avatar_hd, 7, false);
        }

        /// <summary>
        /// Prints the eight fields by property name in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this.id, "id");
            _ds.Display<string>(this.idstr, "idstr");
            _ds.Display<string>(this.screen_name, "screen_name");
            _ds.Display<string>(this.gender, "gender");
            _ds.Display<string>(this.location, "location");
            _ds.Display<string>(this.profile_image_url, "profile_image_url");
            _ds.Display<string>(this.avatar_large, "avatar_large");
            _ds.Display<string>(this.avatar_hd, "avatar_hd");
        }

        /// <summary>
        /// id starts at zero and all seven strings start empty.
        /// </summary>
        private int _id;
        private string _idstr = string.Empty;
        private string _screen_name = string.Empty;
        private string _gender = string.Empty;
        private string _location = string.Empty;
        private string _profile_image_url = string.Empty;
        private string _avatar_large = string.Empty;
        private string _avatar_hd = string.Empty;
    }


    /// <summary>
    /// Pairs an int ret under tag 0 with a string msg under tag 1; a new instance has ret 0 and an
    /// empty msg.
    /// </summary>
    public sealed class WXErrUserRsp : ProtocolStruct
    {
        /// <summary>
        /// 0-j
        /// </summary>
        public int ret
        {
            get
            {
                return this._ret;
            }
            set
            {
                this._ret = value;
            }
        }

        /// <summary>
        /// 1-j
        /// </summary>
        public string msg
        {
            get
            {
                return this._msg;
            }
            set
            {
                this._msg = value;
            }
        }

        /// <summary>
        /// ret goes out at tag 0 and msg at tag 1; ReadFrom reads them back with the same tags and
        /// types.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.ret, 0);
            _os.Write(this.msg, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.ret = _is.Read<int>(this.ret, 0, false);
            this.msg = _is.Read<string>(this.msg, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this.ret, "ret");
            _ds.Display<string>(this.msg, "msg");
        }

        private int _ret;
        private string _msg = string.Empty;
    }

    /// <summary>
    /// 微信获取最新jsApiTicket 5.1 
    /// </summary>
    public sealed class WXJsonJsApiTicket : ProtocolStruct
    {
        /// <summary>
        ///
        ///0-j
        /// </summary>
        public int errcode
        {
            get
            {
                return this._errcode;
            }
            set
            {
                this._errcode = value;
            }
        }

        /// <summary>
        ///
        ///1-j
        /// </summary>
        public string errmsg
        {
            get
            {
                return this._errmsg;
            }
            set
            {
                this._errmsg = value;
            }
        }

        /// <summary>
        ///
        ///2-j
        /// </summary>
        public string ticket
        {
            get
            {
                return this._ticket;
            }
            set
            {
                this._ticket = value;
            }
        }

        /// <summary>
        ///
        ///3-j
        /// </summary>
        public int expires_in
        {
            get
            {
                return this._expires_in;
            }
            set
            {
                this._expires_in = value;
            }
        }


        /// <summary>
        /// errcode and errmsg use tags 0 and 1 with the same types as the two fields of
        /// WXJsonErrInfo, and ticket and expires_in follow at tags 2 and 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.errcode, 0);
            _os.Write(this.errmsg, 1);
            _os.Write(this.ticket, 2);
            _os.Write(this.expires_in, 3);
        }

        /// <summary>
        /// Reads the four tags in WriteTo order; expires_in is an int at tag 3 here, while
        /// WXJsApiTicketValue keeps its expiry as a long.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.errcode = _is.Read<int>(this.errcode, 0, false);
            this.errmsg = _is.Read<string>(this.errmsg, 1, false);
            this.ticket = _is.Read<string>(this.ticket, 2, false);
            this.expires_in = _is.Read<int>(this.expires_in, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this.errcode, "errcode");
            _ds.Display<string>(this.errmsg, "errmsg");
            _ds.Display<string>(this.ticket, "ticket");
            _ds.Display<int>(this.expires_in, "expires_in");
        }

        /// <summary>
        /// errcode and expires_in start at zero, errmsg and ticket start empty.
        /// </summary>
        private int _errcode;
        private string _errmsg = string.Empty;
        private string _ticket = string.Empty;
        private int _expires_in;
    }

    /// <summary>
    /// 微信返回错误码 1.7 
    /// </summary>
    public sealed class WXJsonErrInfo : ProtocolStruct
    {
        /// <summary>
        ///
        ///0-j
        /// </summary>
        public int errcode
        {
            get
            {
                return this._errcode;
            }
            set
            {
                this._errcode = value;
            }
        }

        /// <summary>
        ///
        ///1-j
        /// </summary>
        public string errmsg
        {
            get
            {
                return this._errmsg;
            }
            set
            {
                this._errmsg = value;
            }
        }

        /// <summary>
        /// Writes errcode as an int under tag 0 and errmsg as a string under tag 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.errcode, 0);
            _os.Write(this.errmsg, 1);
        }

        /// <summary>
        /// Reads tags 0 and 1 back into errcode and errmsg, passing each current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.errcode = _is.Read<int>(this.errcode, 0, false);
            this.errmsg = _is.Read<string>(this.errmsg, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this.errcode, "errcode");
            _ds.Display<string>(this.errmsg, "errmsg");
        }

        /// <summary>
        /// A new instance has errcode 0 and an empty errmsg.
        /// </summary>
        private int _errcode;
        private string _errmsg = string.Empty;
    }

    /// <summary>
    /// 微信用户组信息 2.1
    /// </summary>
    public sealed class WXJsonMoveGroupBatchReq : ProtocolStruct
    {
        /// <summary>
        ///
        ///0-j
        /// </summary>
        public List<string> openid_list
        {
            get
            {
                return this._openid_list;
            }
            set
            {
                this._openid_list = value;
            }
        }

        /// <summary>
        ///
        ///1-j
        /// </summary>
        public int to_groupid
        {
            get
            {
                return this._to_groupid;
            }
            set
            {
                this._to_groupid = value;
            }
        }


        /// <summary>
        /// Write&lt;string&gt; takes the whole openid_list and writes it as a list of strings under
        /// tag 0; to_groupid follows at tag 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<string>(this.openid_list, 0);
            _os.Write(this.to_groupid, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the string list at tag 0 with the current list passed in, then the int at tag
            // 1.
            this.openid_list = _is.Read<string>(this.openid_list, 0, false);
            this.to_groupid = _is.Read<int>(this.to_groupid, 1, false);
        }

        /// <summary>
        /// Display&lt;string&gt; is given the whole list, matching the list form used in WriteTo.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.openid_list, "openid_list");
            _ds.Display<int>(this.to_groupid, "to_groupid");
        }

        /// <summary>
        /// Unlike the strings elsewhere in this file, this list has no initializer, so it is null
        /// on a new instance until assigned or read; WriteTo and Display are handed that null as it
        /// is.
        /// </summary>
        private List<string> _openid_list;
        private int _to_groupid;
    }

    /// <summary>
    /// 微信用户组信息 2.2 
    /// </summary>
    public sealed class WXJsonAddGroupRsp : ProtocolStruct
    {
        /// <summary>
        ///
        ///0-j
        /// </summary>
        public WXJsonGroupInfo group
        {
            get
            {
                return this._group;
            }
            set
            {
                this._group = value;
            }
        }

        /// <summary>
        /// The whole WXJsonGroupInfo is written as a single field under tag 0; its own tags 0 and 1
        /// belong to the nested struct, not to this one.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.group, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Uses the Read overload that takes no current value, so group is set to whatever this
            // call returns; the type argument must stay WXJsonGroupInfo to match WriteTo.
            this.group = _is.Read<WXJsonGroupInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<WXJsonGroupInfo>(this.group, "group");
        }

        /// <summary>
        /// Starts null; WriteTo and Display receive null until group is assigned or read.
        /// </summary>
        private WXJsonGroupInfo _group;
    }

    /// <summary>
    /// 微信用户组信息 2.4 请求 
    /// </summary>
    public sealed class WXJsonGetUserInfoReq : ProtocolStruct
    {
        /// <summary>
        /// 0-j
        /// </summary>
        public List<WXJsonUserList> user_list
        {
            get
            {
                return this._user_list;
            }
            set
            {
                this._user_list = value;
            }
        }

        /// <summary>
        /// Writes the whole user_list as a list of WXJsonUserList items under tag 0, the only field
        /// of this struct.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<WXJsonUserList>(this.user_list, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the tag 0 list of WXJsonUserList with the current list passed in; the element
            // type must match WriteTo.
            this.user_list = _is.Read<WXJsonUserList>(this.user_list, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<WXJsonUserList>(this.user_list, "user_list");
        }

        /// <summary>
        /// No initializer, so user_list is null on a new instance.
        /// </summary>
        private List<WXJsonUserList> _user_list;
    }

    /// <summary>
    /// 微信用户组信息 2.4 响应
    /// </summary>
    public sealed class WXJsonGetUserInfoRsp : ProtocolStruct
    {
        /// <summary>
        /// 0-j
        /// </summary>
        public List<WXJsonSubScriptUserInfo> user_info_list
        {
            get
            {
                return this._user_info_list;
            }
            set
            {
                this._user_info_list = value;
            }
        }

        /// <summary>
        /// Writes user_info_list as a list of WXJsonSubScriptUserInfo items under tag 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<WXJsonSubScriptUserInfo>(this.user_info_list, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the tag 0 list back with the same element type, passing the current list.
            this.user_info_list = _is.Read<WXJsonSubScriptUserInfo>(this.user_info_list, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<WXJsonSubScriptUserInfo>(this.user_info_list, "user_info_list");
        }

        /// <summary>
        /// No initializer, so user_info_list is null on a new instance.
        /// </summary>
        private List<WXJsonSubScriptUserInfo> _user_info_list;
    }

    /// <summary>
    /// 微信用户组信息 2.3 
    /// </summary>
    public sealed class WXJsonGroupInfo : ProtocolStruct
    {
        /// <summary>
        /// 0-j
        /// </summary>
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        ///
        ///1-j
        /// </summary>
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }


        /// <summary>
        /// Writes id as an int under tag 0 and name as a string under tag 1; WXJsonAddGroupRsp
        /// nests this struct, so a change here also changes that struct's encoded form.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.id, 0);
            _os.Write(this.name, 1);
        }

        /// <summary>
        /// Reads tags 0 and 1 back in the same order and types as WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.id = _is.Read<int>(this.id, 0, false);
            this.name = _is.Read<string>(this.name, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this.id, "id");
            _ds.Display<string>(this.name, "name");
        }

        /// <summary>
        /// id starts at zero and name starts empty.
        /// </summary>
        private int _id;
        private string _name = string.Empty;
    }


    /// <summary>
    ///  4.7 -C
    ///微信获取access_token,subScript access_token必填
    /// </summary>
    public sealed class WXAccessTokenValue : ProtocolStruct
    {
        /// <summary>
        ///  0-j
        /// AccessToken
        /// </summary>
        public string sAccessToken
        {
            // The getter and setter use the _sTicket field, yet the value is written, read and
            // shown as sAccessToken under tag 0.
            get
            {
                return this._sTicket;
            }
            set
            {
                this._sTicket = value;
            }
        }

        /// <summary>
        ///  1-j
        /// 获取时间戳
        /// </summary>
        public long lTimeStamp
        {
            // A long stored as is under tag 1; no conversion or clock lookup happens in this
            // struct.
            get
            {
                return this._lTimeStamp;
            }
            set
            {
                this._lTimeStamp = value;
            }
        }

        /// <summary>
        ///2-j
        /// 过期时间 s
        /// </summary>
        public long lExpireSecond
        {
            get
            {
                return this._lExpireSecond;
            }
            set
            {
                this._lExpireSecond = value;
            }
        }

        /// <summary>
        /// Same layout as WXJsApiTicketValue: a string at tag 0, then two longs at tags 1 and 2.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sAccessToken, 0);
            _os.Write(this.lTimeStamp, 1);
            _os.Write(this.lExpireSecond, 2);
        }

        /// <summary>
        /// Reads the three tags back in WriteTo order; tags 1 and 2 must be read as long.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sAccessToken = _is.Read<string>(this.sAccessToken, 0, false);
            this.lTimeStamp = _is.Read<long>(this.lTimeStamp, 1, false);
            this.lExpireSecond = _is.Read<long>(this.lExpireSecond, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.sAccessToken, "sAccessToken");
            _ds.Display<long>(this.lTimeStamp, "lTimeStamp");
            _ds.Display<long>(this.lExpireSecond, "lExpireSecond");
        }

        /// <summary>
        /// Both longs start at zero and the string behind sAccessToken starts empty.
        /// </summary>
        private long _lTimeStamp;
        private long _lExpireSecond;
        private string _sTicket = string.Empty;
    }


    /// <summary>
    ///  3.1-C 对应cInterphoneAudio
    /// 微信录音参数,
    /// </summary>
    public sealed class WXAudioParm : ProtocolStruct
    {
        /// <summary>
        ///  0-j
        /// 采样率 0-11025,1-22050(仅AMR支持),2-44100,4-48000
        /// </summary>
        public int iRate
        {
            // The setter stores any int: the codes listed in the summary are not checked here, so
            // an unlisted value such as 3 is kept and written under tag 0 unchanged.
            get
            {
                return this._iRate;
            }
            set
            {
                this._iRate = value;
            }
        }

        /// <summary>
        ///  1-j
        /// 压缩比 1到100s
        /// </summary>
        public int eCompress
        {
            get
            {
                return this._eCompress;
            }
            set
            {
                this._eCompress = value;
            }
        }

        /// <summary>
        ///  2-j
        /// 录音保存文件类型 1-MP3 2-AMR 4-PCM
        /// </summary>
        public int eFileType
        {
            // A plain int, so the codes 1, 2 and 4 in the summary are not enforced; whatever is
            // set goes out under tag 2.
            get
            {
                return this._eFileType;
            }
            set
            {
                this._eFileType = value;
            }
        }

        /// <summary>
        ///  3-j
        /// 录音状态 RecordStateList
        /// </summary>
        public int iRecordState
        {
            get
            {
                return this._iRecordState;
            }
            set
            {
                this._iRecordState = value;
            }
        }

        /// <summary>
        ///  4-j 
        /// 参数;
        /// </summary>
        public string urlArgs
        {
            get
            {
                return this._urlArgs;
            }
            set
            {
                this._urlArgs = value;
            }
        }
        /// <summary>
        /// Writes the four int fields under tags 0 to 3 and urlArgs as a string under tag 4.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRate, 0);
            _os.Write(this.eCompress, 1);
            _os.Write(this.eFileType, 2);
            _os.Write(this.iRecordState, 3);
            _os.Write(this.urlArgs, 4);
        }


        /// <summary>
        /// Reads tags 0 to 4 in the same order; only tag 4 is read as string.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRate = _is.Read<int>(this.iRate, 0, false);
            this.eCompress = _is.Read<int>(this.eCompress, 1, false);
            this.eFileType = _is.Read<int>(this.eFileType, 2, false);
            this.iRecordState = _is.Read<int>(this.iRecordState, 3, false);
            this.urlArgs = _is.Read<string>(this.urlArgs, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int>(this.iRate, "iRate");
            _ds.Display<int>(this.eCompress, "eCompress");
            _ds.Display<int>(this.eFileType, "eFileType");
            _ds.Display<int>(this.iRecordState, "iRecordState");
            _ds.Display<string>(this.urlArgs, "urlArgs");
        }

        /// <summary>
        /// All four ints start at zero, so a new instance writes rate code 0 and file type 0, and
        /// urlArgs starts empty.
        /// </summary>
        private int _iRate;
        private int _eCompress;
        private int _eFileType;
        private int _iRecordState;
        private string _urlArgs = string.Empty;
    }

    /// <summary>
    ///  4.7 C微信获取access_token,subScript access_token必填
    /// </summary>
    public sealed class WXJsApiTicketValue : ProtocolStruct
    {
        /// <summary>
        ///  0-j
        /// Ticket
        /// </summary>
        public string sTicket
        {
            // Backed by a field of the same name here, unlike WXAccessTokenValue, whose
            // access-token property also stores into a field named _sTicket.
            get
            {
                return this._sTicket;
            }
            set
            {
                this._sTicket = value;
            }
        }

        /// <summary>
        ///  1-j
        /// 获取时间戳
        /// </summary>
        public long lTimeStamp
        {
            get
            {
                return this._lTimeStamp;
            }
            set
            {
                this._lTimeStamp = value;
            }
        }

        /// <summary>
        ///2-j
        /// 过期时间 s
        /// </summary>
        public long lExpireSecond
        {
            get
            {
                return this._lExpireSecond;
            }
            set
            {
                this._lExpireSecond = value;
            }
        }

        /// <summary>
        /// Writes sTicket under tag 0, lTimeStamp under tag 1 and lExpireSecond under tag 2, the
        /// same tags and types as WXAccessTokenValue.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTicket, 0);
            _os.Write(this.lTimeStamp, 1);
            _os.Write(this.lExpireSecond, 2);
        }

        /// <summary>
        /// Reads the three tags back in the same order; tags 1 and 2 are read as long.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTicket = _is.Read<string>(this.sTicket, 0, false);
            this.lTimeStamp = _is.Read<long>(this.lTimeStamp, 1, false);
            this.lExpireSecond = _is.Read<long>(this.lExpireSecond, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.sTicket, "sTicket");
            _ds.Display<long>(this.lTimeStamp, "lTimeStamp");
            _ds.Display<long>(this.lExpireSecond, "lExpireSecond");
        }

        /// <summary>
        /// Both longs start at zero and sTicket starts empty.
        /// </summary>
        private long _lTimeStamp;
        private long _lExpireSecond;
        private string _sTicket = string.Empty;
    }

    /// <summary>
    /// 服务号的jsApiTicket缓存 Key
    /// Info/wxjsapiticket
    /// </summary>
    public sealed class WXJsApiTicketKey : ProtocolStruct
    {
        /// <summary>
        /// 0-j
        /// appid
        /// </summary>
        public string sKey
        {
            get
            {
                return this._sKey;
            }
            set
            {
                this._sKey = value;
            }
        }

        /// <summary>
        /// The single field sKey is written as a string under tag 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.sKey, 0);
        }

        /// <summary>
        /// Reads tag 0 back into sKey, passing the current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sKey = _is.Read<string>(this.sKey, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<string>(this.sKey, "sKey");
        }

        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        private string _sKey = string.Empty;
    }
}
