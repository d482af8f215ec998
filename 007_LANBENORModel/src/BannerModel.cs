using System;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// Banner entry, read as it arrives. SkipType, SkipUrlEncode and the time fields are strings,
    /// not numbers or DateTime, so comparisons must parse them first.
    /// </summary>
    public class BannerModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImgUrl { get; set; }

        /// <summary>
        /// 跳转类型,0-不跳转，1-web
        /// </summary>
        public string SkipType { get; set; }

        /// <summary>
        /// 跳转地址
        /// </summary>
        public string SkipUrl { get; set; }

        /// <summary>
        /// 跳转地址是否被URL编码
        /// </summary>
        public string SkipUrlEncode { get; set; }

        /// <summary>
        /// 数字越小越靠前
        /// </summary>
        public int Ordernum { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 截止时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 投放版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 图片类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 投放机型
        /// </summary>
        public string PutModel { get; set; }
        /// <summary>
        /// 重点关注图片地址，进入加速模式可以切换
        /// </summary>
        public string AttentionImgUrl { get; set; }

        /// <summary>
        /// May be null when the payload has no entries. Check before iterating.
        /// </summary>
        public List<AttentionTextConfig> AttentionTextConfigs { get; set; }

        /// <summary>
        /// 是否强制不显示图片,0-图片和重点关注图片都显示，1-显示图片，不显示重点关注图片 2-显示重点关注图片，不显示图片
        /// </summary>
        public int IsShowNormalImg { get; set; }
        /// <summary>
        ///  图片类型为图文时的背景色，图片类型不为图文时不生效
        /// </summary>
        public string TopColor { get; set; }
        /// <summary>
        /// 图文类型的上面的图片地址,高斯模糊8像素，周边膨胀10%预留
        /// </summary>
        public string TopImgUrl { get; set; }

        /// <summary>
        /// 是否具有组件
        /// </summary>
        public int HaveComponent { get; set; }

        /// <summary>
        /// 组件配置
        /// </summary>
        public ComponentConfigInfo ComponentConfig { get; set; }
    }
}
