/*
 * Portfolio results: 0 is success, negative values are failures, and 1 means nothing changed.
 */
namespace LANBENOR.Model
{
    public enum E_PORTFOLIO_RET
    {
        E_PR_SUCC = 0,
        E_PR_ERROR = -1,
        E_PR_NO_UPDATE = 1,//没有记录更新
        E_PR_CONFLICT = -2,  // 此条记录发生修改/删除冲突
    }
}
