/*
 * Describes one unusual-movement entry for a theme or industry: its name and code, the time of the
 * move, a new marker, flags, the reasons as text, and two lists of leader stocks. It has no
 * serialization methods, and every field starts null. hypeLeaders and bizLeaders share the
 * ACHypeLeadersItem type, so the same code can handle either list.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class ACDataItem
    {
        /// <summary>
        /// 异动题材名称
        /// </summary>
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 异动题材代码
        /// </summary>
        private string _plateDtCode;
        public string plateDtCode
        {
            get { return _plateDtCode; }
            set { _plateDtCode = value; }
        }

        /// <summary>
        /// 异动时间
        /// </summary>
        private string _eitime;
        /// <summary>
        /// The movement time is a string, not a parsed date, so any ordering or comparison must
        /// parse it first.
        /// </summary>
        public string eitime
        {
            get { return _eitime; }
            set { _eitime = value; }
        }

        /// <summary>
        /// isNew is also a string, so its forms are whatever the source supplies. Nothing here
        /// converts it to a bool.
        /// </summary>
        private string _isNew;
        public string isNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        /// <summary>
        /// 是否置顶
        /// </summary>
        private FlagModel _flags;
        public FlagModel flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        /// <summary>
        /// 异动原因集合 - 题材异动逻辑
        /// </summary>
        private List<string> _reasons;
        public List<string> reasons
        {
            get { return _reasons; }
            set { _reasons = value; }
        }

        /// <summary>
        /// 概念龙头 - 题材异动个股
        /// </summary>
        private List<ACHypeLeadersItem> _hypeLeaders;
        public List<ACHypeLeadersItem> hypeLeaders
        {
            get { return _hypeLeaders; }
            set { _hypeLeaders = value; }
        }

        /// <summary>
        /// 龙头个股 - 行业异动个股
        /// </summary>
        private List<ACHypeLeadersItem> _bizLeaders;
        public List<ACHypeLeadersItem> bizLeaders
        {
            get { return _bizLeaders; }
            set { _bizLeaders = value; }
        }
    }
}
