/*
 * Plain data record for one tracking event, with no logic of its own. Every property is settable
 * and starts at its type's default value.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 一条埋点记录：类型、模块、来源页面、名称、标签、详情和主键；SAVE 为 true 时才上报
    /// </summary>
    public class BuryPoint
    {
        public E_BURYPOINT_TYPE E_TYPE { get; set; }

        public E_MODULE E_MODULE { get; set; }

        public bool SAVE { get; set; }

        public string TypeName { get; set; }

        public string NAME { get; set; }

        public string TAGNAME { get; set; }

        public string DETAIL { get; set; }

        public string KEY_ID { get; set; }
    }
}
