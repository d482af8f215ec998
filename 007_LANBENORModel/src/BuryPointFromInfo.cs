/*
 * Holds the origin frame, object and resource identifiers of a navigation, without tracking keys.
 * SetBuryPointSourceInfo copies its non-empty values into a BuryPointSourceInfo. Copy returns a
 * memberwise clone whose string fields can be reassigned independently.
 */
namespace LANBENOR.Model
{
    public class BuryPointFromInfo
    {
        private string _from_frameid;
        /// <summary>
        /// 上一个功能模块+页面唯一标识
        /// </summary>
        public string from_frameid
        {
            get { return _from_frameid; }
            set { _from_frameid = value; }
        }

        private string _from_object;
        /// <summary>
        /// 一个功能模块+页面唯一标识
        /// </summary>
        public string from_object
        {
            get { return _from_object; }
            set { _from_object = value; }
        }

        private string _from_resourceid;
        /// <summary>
        /// 上一个功能模块+页面唯一标识
        /// </summary>
        public string from_resourceid
        {
            get { return _from_resourceid; }
            set { _from_resourceid = value; }
        }

        public BuryPointFromInfo Copy()
        {
            return (BuryPointFromInfo)this.MemberwiseClone();
        }
    }
}
