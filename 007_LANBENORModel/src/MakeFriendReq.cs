/*
 * Carries a follow request as a protocol struct holding two UserInfo records, the requesting user
 * and the user being added. WriteTo encodes them under tags 0 and 1, ReadFrom decodes the same
 * tags back into the properties, and Display prints both by property name.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class MakeFriendReq : ProtocolStruct
    {
        #region 成员变量

        /// <summary>usergly用户信息</summary>
        UserInfo userInfo;

        /// <summary>添加关注的用户信息</summary>
        UserInfo friendInfo;

        #endregion 成员变量

        #region 构造函数

        public MakeFriendReq() { }

        #endregion 构造函数

        #region 属性

        /// <summary>usergly用户信息</summary>
        public UserInfo stUser
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        /// <summary>添加关注的用户信息</summary>
        public UserInfo stFriend
        {
            get { return friendInfo; }
            set { friendInfo = value; }
        }

        #endregion 属性

        #region 流操作

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // stUser stays on tag 0 and stFriend on tag 1, so ReadFrom finds each one in the same
            // slot.
            var output = new ProtocolEncodeStream(es);

            output.Write(stUser, 0);
            output.Write(stFriend, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each tag is decoded by type and the result replaces the field, so anything set
            // before the call is overwritten.
            stUser = _is.Read<UserInfo>(0, false);
            stFriend = _is.Read<UserInfo>(1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(stUser, "stUser");
            pd.Display(stFriend, "stFriend");
        }

        #endregion 流操作

    }
}
