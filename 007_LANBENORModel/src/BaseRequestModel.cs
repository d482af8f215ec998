/*
 * Wraps a request payload together with a request id. The id comes from SocketSettings.RequestId
 * unless one is passed in. An extension method treats a null wrapper, null content or an empty
 * string payload as empty.
 */
using LANBENOR.Core.CustomSockets;

namespace LANBENOR.Model
{
    public static class BaseRequestModelExtension
    {
        public static bool IsNullOrEmpty<T>(this BaseRequestModel<T> model)
        {
            if (model == null ||  model.Content== null) return true;
            // Only string payloads are checked for emptiness; any other non-null content, such as
            // an empty list, counts as present.
            if (model.Content is string)
            {
                if (string.IsNullOrEmpty(model.Content.ToString())) return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 请求接口数据的参数
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BaseRequestModel<T>
    {
        public BaseRequestModel(T content, int requestId = -1)
        {
            Content = content;
            // -1 means "no id given", so a caller cannot ask for -1 itself. In that case the
            // shared setting's value is read once, here, and stored.
            if (requestId == -1)
                SetRequestId(SocketSettings.RequestId);
            else
                SetRequestId(requestId);
        }

        public T Content { get; set; }

        public int RequestId
        {
            get { return _requestId; }
        }
        private void SetRequestId(int a)
        {
            _requestId = a;
        }

        private int _requestId;

        public override string ToString()
        {
            return Content.ToString();
        }
    }
}
