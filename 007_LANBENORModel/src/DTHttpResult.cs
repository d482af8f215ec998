/*
 * Plain holder for a content string and an int return value; both start at their defaults, null
 * and 0.
 */
namespace LANBENOR.Model
{
    public class DTHttpResult
    {
        private string _Content;
        private int _ret;

        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        public int ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
    }

}
