/*
 * Plain string constants. StrImgXml follows the file-dialog filter layout: a label, a bar, then
 * semicolon-separated patterns.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 个人中心用到的接口常量：头像上传地址（拼在 InvestUrl 后）、表单字段名、成功码、图片选择过滤器，以及“男”单选框的名称
    /// </summary>
    public static class WebAPIConstHelper
    {
        public const string StrMale = "MaleRadio";

        public const string StrUploadPic = "upload/uploadPic";

        public const string StrUploadPicName = "file";

        public const string StrSuccess = "SUCCESS";

        public const string StrImgXml = "图片|*.jpg;*.jpeg;*.png;*.bmp";
    }
}
