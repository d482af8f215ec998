/*
 * Wraps a single Success object, null until assigned; it has no stream encoding of its own.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 非api请求返回数据
    /// </summary>
    public class ResultData
    {
        private Success _success;
        public Success success
        {
            get
            {
                return _success;
            }
            set
            {
                _success = value;
            }
        }
    }
}
