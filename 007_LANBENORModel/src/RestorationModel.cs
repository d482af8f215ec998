/*
 * A plain holder that pairs a name string with an E_RESTORATION_TYPE value. Unlike the protocol
 * types around it, it has no stream encoding and no Display method.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 字段还原模型
    /// </summary>
    public class RestorationModel
    {
        private string _restorationName;
        public string RestorationName
        {
            get
            {
                return _restorationName;
            }
            set
            {
                _restorationName = value;
            }
        }
        private E_RESTORATION_TYPE _restoration;
        public E_RESTORATION_TYPE Restoration
        {
            get
            {
                return _restoration;
            }
            set
            {
                _restoration = value;
            }
        }
    }
}
