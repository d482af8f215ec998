namespace LANBENOR.Model
{
    public enum E_ACHIEVE_TYPE
    {
        /// <summary>
        /// Zero is the first achievement type.
        /// </summary>
        E_ACHIEVE_CAOPANDASHI = 0,  //炒盘达人
        E_ACHIEVE_BULLBEAR = 1,     //牛熊是从
    }
}
