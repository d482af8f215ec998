namespace LANBENOR.Model
{
    public enum E_ACHIEVE_TYPE
    {
        /// <summary>
        /// Zero is the first achievement type.
        /// </summary>
        E_ACHIEVE_CAOPANDASHI = 0,  //炒盘达人
        E_ACHIEVE_BULLBEAR = 1,     //牛熊是从
        // 021 (stock page) spellings.
        BULL_BEAR = E_ACHIEVE_BULLBEAR,
        VIPER = E_ACHIEVE_CAOPANDASHI,
    }
}
