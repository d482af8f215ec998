/*
 * Defines four numbered app version values, each with a display label attached through EnumRemark.
 */
using LANBENOR.Utility.Extensions;



namespace LANBENOR.Model
{
    public enum AppVersionEunm
    {
        [EnumRemark("股掌柜")]
        Base = 0,
        [EnumRemark("操盘大师")]
        MT = 1,
        [EnumRemark("操盘大师至尊版")]
        MTK = 2,
        [EnumRemark("操盘大师机构版")]
        Org = 3
    }
}
