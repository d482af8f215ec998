/*
 * Cache categories numbered 0 to 3 implicitly, with Other fixed at 999.
 */
using System;

namespace LANBENOR.Model
{
    public enum StockCacheType
    {
        Default,
        Stock,//股票
        Plate,//板块
        Index,//指数
        Other=999
    }
}
