/*
 * Models one group: its name, delete flag, create and update times, sync time, id and a list of
 * GroupSecInfo entries, moved through the protocol streams under tags 0 to 6. Several extra
 * properties are other spellings: five order names share NewIndex, and three more share the name
 * or the id. The id falls back to a private guid set by the constructor. Within this class only
 * the sGroupName setter raises PropertyChanged, and Copy passes each entry of both lists through
 * that entry's own Copy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using System.ComponentModel;
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// home组合信息
    /// </summary>
    public  sealed class GroupInfo : ProtocolStruct,INotifyPropertyChanged
    {
        /// <summary>
        /// 属性发生变化触发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        //保存属性发生变化时，执行的方法
        internal void RaisePropertyChanged(string propertyName)
        {
            // Skips the call when no handler is attached. Only the sGroupName setter calls this,
            // so bindings on other properties get no change notice.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public GroupInfo ()
        {
            // Each group made this way gets a fresh random GUID string as its fallback id, and
            // sGroupId returns that GUID until a non-empty id is set.
            SetGuidValue(Guid.NewGuid().ToString());
        }
        public GroupInfo(string Guid)
        {
            // The given string becomes the fallback id. Copy passes the source's sGroupId here, so
            // the copy keeps the same effective id.
            SetGuidValue(Guid);
        }

        /// <summary>
        /// The single stored sort index behind iOrder, iGroupOrder, iGroupSort, iGrpOrder and
        /// OrderId, so setting any of them changes all of them. WriteTo sends none of them.
        /// </summary>
        int __NewIndex = default(int);
        public int NewIndex
        {
            get { return __NewIndex; }
            set
            {
                __NewIndex = value;
            }
        }

        /// <summary>
        /// Nullable, so null stays distinct from false. Copy carries it over, but WriteTo does not
        /// send it.
        /// </summary>
        bool? __IsTop = default(bool?);
        public bool? IsTop
        {
            get { return __IsTop; }
            set
            {
                __IsTop = value;
            }
        }
        /// <summary>
        /// 用于首页拖拽排序-指定排序规则
        /// </summary>
        public List<Tuple<string, int>> SortGuids{get; set;}

        /// <summary>
        /// 分组类型（P_GROUP），客户端字段，不编码；本版的分组都是自定义分组
        /// </summary>
        public int iGrpId { get; set; }

        // Other spellings the module panels use: the order fields are the stored sort index, the
        // name and id fields the group's own.
        public int iOrder { get { return NewIndex; } set { NewIndex = value; } }
        /// <summary>
        /// SqlSugar skips this property and iGroupSort as columns, while iOrder, iGrpOrder and
        /// OrderId carry no such attribute.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int iGroupOrder { get { return NewIndex; } set { NewIndex = value; } }
        [SugarColumn(IsIgnore = true)]
        public int iGroupSort { get { return NewIndex; } set { NewIndex = value; } }
        /// <summary>015: only mixed groups are offered; every group of this version may hold any security.</summary>
        [SugarColumn(IsIgnore = true)]
        public int iIsMixGroup { get; set; } = 1;
        public int iGrpOrder { get { return NewIndex; } set { NewIndex = value; } }
        public int OrderId { get { return NewIndex; } set { NewIndex = value; } }
        /// <summary>
        /// These three write through to sGroupName or sGroupId, so setting sDtGrpName also raises
        /// PropertyChanged for sGroupName.
        /// </summary>
        public string sDtGrpName { get { return sGroupName; } set { sGroupName = value; } }
        public string sDtGrpId { get { return sGroupId; } set { sGroupId = value; } }
        public string sGroupNo { get { return sGroupId; } set { sGroupId = value; } }


        string __sGroupName = string.Empty;
        /// <summary>
        /// 列表名
        /// </summary>
        public string sGroupName
        {
            get{return __sGroupName;}
            set
            {
                __sGroupName = value;
                // Raised on every set, even when the value is unchanged, and also when ReadFrom
                // assigns the name.
                this.RaisePropertyChanged(nameof(sGroupName));
            }
        }


        bool __isDel;
        /// <summary>
        /// 是否删除，true为删除，false未删除，容灾备用，现阶段不用
        /// </summary>
        public bool isDel
        {
            get{return __isDel;}
            set
            {
                __isDel = value;
            }
        }
        int __iCreateTime = -1;
        /// <summary>
        /// 创建时间
        /// </summary>
        public int iCreateTime
        {
            get{return __iCreateTime;}
            set
            {
                __iCreateTime = value;
            }
        }

        int __iUpdateTime = -1;
        /// <summary>
        /// 修改时间
        /// </summary>
        public int iUpdateTime
        {
            get { return __iUpdateTime; }
            set
            {
                __iUpdateTime = value;
            }
        }

        List<GroupSecInfo> __vGroupSecInfo;
        /// <summary>
        /// 列表股票组，同版本一致
        /// </summary>
        public List<GroupSecInfo> vGroupSecInfo
        {
            get{return __vGroupSecInfo;}
            set
            {
                __vGroupSecInfo = value;
            }
        }

        /// <summary>
        /// Starts as an empty list so Copy can add straight into a new instance's list. It has no
        /// tag, so WriteTo and ReadFrom neither send nor read it.
        /// </summary>
        List<ProSecInfo> __vProSecInfo = new List<ProSecInfo>();
        /// <summary>
        /// 产品组
        /// </summary>
        public List<ProSecInfo> vProSecInfo
        {
            get { return __vProSecInfo; }
            set
            {
                __vProSecInfo = value;
            }
        }
        long __lUptTimeExt;
        /// <summary>
        /// 客户端和服务器同步最后修改时间
        /// </summary>
        public long lUptTimeExt
        {
            get{return __lUptTimeExt;}
            set
            {
                __lUptTimeExt = value;
            }
        }

        string __sGroupId = string.Empty;

        /// <summary>
        /// 组合Id
        /// </summary>
        public string sGroupId
        {
            // Falls back to the constructor's guid when no id is set. For example, a new
            // GroupInfo() with no id returns its GUID here, and WriteTo sends that GUID under tag
            // 6.
            get { if (string.IsNullOrEmpty(__sGroupId)) return this.GetGuid(); else return __sGroupId; }
            set { __sGroupId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sGroupName , 0); 
            _os.Write(isDel , 1); 
            _os.Write(iCreateTime , 2); 
            _os.Write(iUpdateTime , 3); 
            _os.Write(vGroupSecInfo , 4); 
            _os.Write(lUptTimeExt ,5); 
            _os.Write(sGroupId , 6); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sGroupName = _is.Read(sGroupName, 0 , false); 
            isDel = _is.Read(isDel, 1 , false); 
            iCreateTime = _is.Read(iCreateTime, 2 , false); 
            iUpdateTime = _is.Read(iUpdateTime, 3 , false);
            vGroupSecInfo = _is.Read(vGroupSecInfo, 4 , false);
            lUptTimeExt = _is.Read(lUptTimeExt, 5, false); 
            sGroupId = _is.Read(sGroupId, 6 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sGroupName, ("sGroupName")); 
            _ds.Display(isDel, ("isDel")); 
            _ds.Display(iCreateTime, ("iCreateTime")); 
            _ds.Display(iUpdateTime, ("iUpdateTime")); 
            _ds.Display(vGroupSecInfo, ("vGroupSecInfo")); 
            _ds.Display(lUptTimeExt, ("lUptTimeExt")); 
            _ds.Display(sGroupId, ("sGroupId")); 
        }

        internal string GetGuid()
        {
            return this.guid;
        }

        private void SetGuidValue(string value)
        {
            guid = value;

        }

        string guid;
        /// <summary>
        /// Returns the group name, so anything that shows the object as text shows its name.
        /// </summary>
        public override string ToString()
        {
            return this.sGroupName;
        }
        public static GroupInfo Copy(GroupInfo groupInfo)
        {
            GroupInfo item = null;
            if (groupInfo != null)
            {
                // The copy is built on the source's effective id, so both its guid and its
                // sGroupId match the source. A null source list stays null, while a non-null one
                // starts empty and is filled below.
                item = new GroupInfo(groupInfo.sGroupId)
                {
                    NewIndex = groupInfo.NewIndex,
                    IsTop = groupInfo.IsTop,
                    isDel = groupInfo.isDel,
                    sGroupName = groupInfo.sGroupName,
                    iCreateTime=groupInfo.iCreateTime,
                    iUpdateTime=groupInfo.iUpdateTime,
                    lUptTimeExt=groupInfo.lUptTimeExt,
                    sGroupId=groupInfo.sGroupId,
                    vGroupSecInfo = groupInfo.vGroupSecInfo == null ? null : new List<GroupSecInfo>(),
                };

                // The lists are filled after the initializer because the lambdas add into item,
                // which is assigned only once construction ends. Each entry goes through its own
                // Copy, so the two groups share no entries.
                groupInfo?.vGroupSecInfo?.ForEach(x => item.vGroupSecInfo.Add(GroupSecInfo.Copy(x)));
                groupInfo?.vProSecInfo?.ForEach(x => item.vProSecInfo.Add(ProSecInfo.Copy(x)));
            }
            return item;
        }
    }
    
}
