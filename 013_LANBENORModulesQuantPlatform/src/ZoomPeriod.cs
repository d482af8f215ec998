/*
 * Period choices from a week to all data; INVALID is the default value zero.
 */
namespace LANBENOR.Modules.QuantPlatform
{
    public enum ZoomPeriod
    {
        INVALID,
        WEEK,
        MONTH,
        SEASON,
        HALFYEAR,
        YEAR,
        ALL,
    }
}
