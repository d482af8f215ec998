/*
 * Security categories numbered implicitly from zero, Unknown 0 through KC 12. SEC_A is set to 13
 * explicitly, and the other SEC_ names alias existing members.
 */
using System;

namespace LANBENOR.Model
{
    public enum SecType
    {
        Unknown,    // 未知
        Index, // 指数
        Plate, // 板块
        Fund,  // 基金
        Futures, // 期货
        SHA,
        SHB,
        SZA,
        SZB,
        TB,
        HK,
        US,
        KC,
        SEC_A = 13, // 沪深A股
        SEC_SSE_A = SHA,
        SEC_SZSE_A = SZA,
        SEC_INDEX = Index,
    }
}
