/*
 * Holds the origin and target identifiers of a navigation in one IBuryPoint object. Each property
 * is mapped by BuryPointAttribute to a short key and marked IsLower, so GetContent sends all six
 * values lower-cased. SetBuryPointSourceInfo fills the three from_ fields and SetBuryPointToInfo
 * fills the three to_ fields. Each method writes string.Empty over a field whose source value is
 * empty.
 */
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    public class BuryPointSourceInfo : IBuryPoint
    {
        private string _from_frameid;
        /// <summary>
        /// 上一个功能模块+页面唯一标识
        /// </summary>
        [BuryPointAttribute("ff", IsLower = true)]
        public string from_frameid
        {
            get { return _from_frameid; }
            set { _from_frameid = value; }
        }

        private string _from_object;
        /// <summary>
        /// 一个功能模块+页面唯一标识
        /// </summary>
        [BuryPointAttribute("fo", IsLower = true)]
        public string from_object
        {
            get { return _from_object; }
            set { _from_object = value; }
        }

        private string _from_resourceid;
        /// <summary>
        /// 上一个功能模块+页面唯一标识
        /// </summary>
        [BuryPointAttribute("fr", IsLower = true)]
        public string from_resourceid
        {
            get { return _from_resourceid; }
            set { _from_resourceid = value; }
        }

        /// <summary>
        /// Filled from BuryPointToInfo, as are to_resourceid and to_object. The from_ fields come
        /// from BuryPointFromInfo.
        /// </summary>
        private string _to_frameid;
        /// <summary>
        /// 目标frameid  功能模块+页面 唯一标识
        /// </summary>
        [BuryPointAttribute("tt", IsLower = true)]
        public string to_frameid
        {
            get { return _to_frameid; }
            set { _to_frameid = value; }
        }

        private string _to_resourceid;
        /// <summary>
        /// 目标frameid  功能模块+页面 唯一标识
        /// </summary>
        [BuryPointAttribute("tr", IsLower = true)]
        public string to_resourceid
        {
            get { return _to_resourceid; }
            set { _to_resourceid = value; }
        }

        private string _to_object;
        /// <summary>
        /// 目标frameid  功能模块+页面 唯一标识
        /// </summary>
        [BuryPointAttribute("to", IsLower = true)]
        public string to_object
        {
            get { return _to_object; }
            set { _to_object = value; }
        }

        public BuryPointSourceInfo Copy()
        {
            // MemberwiseClone copies the six string references. Because strings are immutable,
            // assigning a field on the copy later does not change the original.
            return (BuryPointSourceInfo)this.MemberwiseClone();
        }
    }
}
