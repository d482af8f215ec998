namespace LANBENOR.Model
{
    public enum E_NX_STATUS
    {
        /// <summary>
        /// Zero is state X, so an unset value is not invalid. Invalid is 2.
        /// </summary>
        E_NX_X = 0,		// 策略模型状态 X
        E_NX_N = 1,		// 策略模型状态 N
        E_NX_INVALID = 2,	// 策略模型状态 无效
    }
}
