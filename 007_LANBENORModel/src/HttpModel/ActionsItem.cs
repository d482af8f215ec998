/*
 * Describes one action of a component: a nullable type code, display text, a target url and a
 * description, all as plain properties with no serialization code.
 */
using System;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// CoreCompoment操作类
    /// </summary>
    public class ActionsItem
    {
        /// <summary>
        /// 操作类型 atrCompositeUrl 需要从html里搜索code关键字
        /// </summary>
        private Nullable<int> _type;
        /// <summary>
        /// Nullable so that a missing type reads as null instead of 0. Check HasValue before using
        /// the value.
        /// </summary>
        public Nullable<int> type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 操作显示文本
        /// </summary>
        private string _text;
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// 操作跳转url
        /// </summary>
        private string _url;
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 操作描述
        /// </summary>
        private string _desc;
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
    }
}
