/*
 * User appraisal kind: zero, the enum default, is praise; one is criticism.
 */
namespace LANBENOR.Model
{
    public enum EUserAppraiseType
    {
        USER_APPRAISE_TYPE_PRAISE = 0,
        USER_APPRAISE_TYPE_CRITICIZE = 1,
    }
}
