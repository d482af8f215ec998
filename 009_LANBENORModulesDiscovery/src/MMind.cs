/*
 * One mind-map node plus its child nodes. Property names are lower case so the serialized JSON
 * keys match the node fields the page reads.
 */
using System.Collections.Generic;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 脑图节点（jsMind 节点格式），序列化为 JSON 交给 CEF 页面
    /// </summary>
    public class MMind
    {
        public string id { get; set; }

        public string topic { get; set; }

        public string direction { get; set; }

        public bool expanded { get; set; }

        /// <summary>
        /// After serialization this key is renamed with the JsContent replacement pair.
        /// </summary>
        public string backgroundcolor { get; set; }

        public List<MMind> children { get; set; }
    }
}
