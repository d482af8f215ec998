namespace LANBENOR.Model
{
    /**  
    Class Name: ETxtFormat
    Class Description: 定义TXt文本格式
    */
    public enum ETxtFormat
    {
        /// <summary>
        /// Zero is GBK, matching ETextCharset.
        /// </summary>
        ETxtFormat_GBK = 0,     //GBK
        ETxtFormat_UTF8 = 1,    //UTF-8
    }
}
