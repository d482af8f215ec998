/*
 * Chooses whether matching uses the server's returned field or the original search string.
 */
namespace LANBENOR.Model
{
    public enum EMatchType
    {
        MATCH_IN_SERVER_RESULT = 1,     //使用返回的搜索字段,进行匹配(包含)
        MATCH_IN_SOURCE_STRING = 2,     //使用原始搜索字段,进行匹配(前包含)
    }
}
