/*
 * Defines a request and reply for looking up an account manager. ManagerDetailReq sends a UserInfo
 * and a client id; ManagerDetailRsp answers with a client name and a nested ManagerItem.
 * ManagerItem holds an id, the manager's name and a list of PostItem entries. Each struct writes
 * its properties under numbered tags, reads the same tags back in ReadFrom, and prints them by
 * property name in Display.
 */
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// Request keyed by a user and a client id; WriteTo and ReadFrom share both tags, 0 and 1.
    /// </summary>
    public sealed class ManagerDetailReq : ProtocolStruct
    {
        #region 成员变量

        /// <summary>
        /// userInfo starts null while indivId starts empty, so an unfilled request passes a null
        /// user but an empty id to the stream.
        /// </summary>
        UserInfo userInfo;                          /// <summary>UserInfo用户信息</summary>
        string indivId = string.Empty;              /// <summary>客户号ID</summary>

        #endregion 成员变量

        #region 构造函数
        public ManagerDetailReq() { }
        #endregion 构造函数

        #region 属性

        /// <summary>UserInfo用户信息</summary>
        public UserInfo stUserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        /// <summary>客户号ID</summary>
        public string sIndivId
        {
            get { return indivId; }
            set { indivId = value; }
        }

        #endregion 属性

        #region 流操作

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(stUserInfo, 0);
            output.Write(sIndivId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The user is decoded by type and replaces the field; the id string is read with its
            // current value passed in.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sIndivId = _is.Read(sIndivId, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(stUserInfo, "stUserInfo");
            pd.Display(sIndivId, "sIndivId");
        }

        #endregion 流操作

    }
    /// <summary>
    /// Reply carrying the client name under tag 0 and a ManagerItem under tag 1; the nested item's
    /// own fields are tagged from 0 again inside its WriteTo.
    /// </summary>
    public sealed class ManagerDetailRsp : ProtocolStruct
    {
        #region 成员变量

        string name = string.Empty;                 /// <summary>客户姓名</summary> 
        /// <summary>
        /// manager_item starts null; ReadFrom replaces it with the decoded ManagerItem.
        /// </summary>
        ManagerItem manager_item;                   /// <summary>客户经理信息</summary>

        #endregion 成员变量

        #region 构造函数
        public ManagerDetailRsp() { }
        #endregion 构造函数

        #region 属性

        /// <summary>客户姓名</summary>
        public string sName
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>客户经理信息</summary>
        public ManagerItem stManagerItem
        {
            get { return manager_item; }
            set { manager_item = value; }
        }

        #endregion 属性

        #region 流操作

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(sName, 0);
            output.Write(stManagerItem, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sName = _is.Read(sName, 0, false);
            stManagerItem = _is.Read<ManagerItem>(1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sName, "sName");
            pd.Display(stManagerItem, "stManagerItem");
        }

        #endregion 流操作

    }
    /// <summary>
    /// Manager record: an id, a name and the list of PostItem entries, tagged 0 to 2 alike in
    /// WriteTo, ReadFrom and Display.
    /// </summary>
    public sealed class ManagerItem : ProtocolStruct
    {
        #region 成员变量

        string indiv_id = string.Empty;             /// <summary>客户号ID</summary>
        /// <summary>
        /// This name is the manager's, separate from the client name held in ManagerDetailRsp,
        /// though both classes expose it as sName.
        /// </summary>
        string name = string.Empty;                 /// <summary> 客户经理姓名 </summary>
        /// <summary>
        /// post_items starts null; within this class it is filled only by ReadFrom or the setter.
        /// </summary>
        List<PostItem> post_items;                  /// <summary>职位所属机构编号</summary>

        #endregion 成员变量

        #region 构造函数
        public ManagerItem() { }
        #endregion 构造函数

        #region 属性

        /// <summary>客户号ID</summary>
        public string sIndivId
        {
            get { return indiv_id; }
            set { indiv_id = value; }
        }

        /// <summary>客户经理姓名</summary>
        public string sName
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>职位所属机构编号</summary>
        public List<PostItem> vPostItems
        {
            get { return post_items; }
            set { post_items = value; }
        }

        #endregion 属性

        #region 流操作

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(sIndivId, 0);
            output.Write(sName, 1);
            output.Write(vPostItems, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The strings pass in their current value and take the result back; the list is read
            // the same way, replacing any list set before.
            sIndivId = _is.Read(sIndivId, 0, false);
            sName = _is.Read(sName, 1, false);
            vPostItems = _is.Read(vPostItems, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sIndivId, "sIndivId");
            pd.Display(sName, "sName");
            pd.Display(vPostItems, "vPostItems");
        }

        #endregion 流操作

    }
}
