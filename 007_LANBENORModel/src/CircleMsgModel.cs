/*
 * A plain holder for a circle's id, name and icon URL string, with no serialization methods, so it
 * is populated and read only through its three get/set properties.
 */
namespace LANBENOR.Model
{
    public class CircleMsgModel
    {
        /// <summary>
        /// 圈子ID
        /// </summary>
        string _circleId;
        public string circleId
        {
            set { _circleId = value; }
            get { return _circleId; }
        }
        /// <summary>
        /// 圈子的名称
        /// </summary>
        string _circleName;
        public string circleName
        {
            set { _circleName = value; }
            get { return _circleName; }
        }
        // <summary>
        // 圈子的头像地址
        // </summary>
        string _icon_url;
        public string iconUrl
        {
            set { _icon_url = value; }
            get { return _icon_url; }
        }
    }
}
