/*
 * Holds the target frame, resource and object identifiers of a navigation, without tracking keys.
 * It is not an IBuryPoint, so it cannot go to GetContent directly; SetBuryPointToInfo copies its
 * non-empty values into a BuryPointSourceInfo instead. Copy returns a memberwise clone.
 */
namespace LANBENOR.Model
{
    public class BuryPointToInfo
    {
        private string _to_frameid;
        /// <summary>
        /// 目标frameid  功能模块+页面 唯一标识
        /// </summary>
        public string to_frameid
        {
            get { return _to_frameid; }
            set { _to_frameid = value; }
        }

        private string _to_resourceid;
        /// <summary>
        /// 目标frameid  功能模块+页面 唯一标识
        /// </summary>
        public string to_resourceid
        {
            get { return _to_resourceid; }
            set { _to_resourceid = value; }
        }

        private string _to_object;
        /// <summary>
        /// 目标frameid  功能模块+页面 唯一标识
        /// </summary>
        public string to_object
        {
            get { return _to_object; }
            set { _to_object = value; }
        }

        public BuryPointToInfo Copy()
        {
            return (BuryPointToInfo)this.MemberwiseClone();
        }
    }
}
