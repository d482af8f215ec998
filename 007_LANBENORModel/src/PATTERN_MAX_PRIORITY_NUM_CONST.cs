/*
 * Exposes one integer constant, PATTERN_MAX_PRIORITY_NUM, equal to 5.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public class PATTERN_MAX_PRIORITY_NUM_CONST
    {
        public const int PATTERN_MAX_PRIORITY_NUM = 5;
    };
}
