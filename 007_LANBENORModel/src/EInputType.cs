/*
 * Flags how user input arrived, as plain text or as a click on a scene, rich FAQ, greeting or
 * unknown question.
 */
namespace LANBENOR.Model
{
    public enum EInputType
    {
        iPureTextFlag           = 10000,        //纯文本输入
        iMultiSceneClickFlag    = 11000,        //多场景点击
        iPureTextInputFlag      = 12000,        //一般不会出现
        iRichFaqClickFlag       = 13000,        //富文本点击
        iGrettingTipsClickFlag  = 14000,        //问候语点击
        iUnknowQuestionClickFlag= 15000,        //未知问题点击
    }
}
