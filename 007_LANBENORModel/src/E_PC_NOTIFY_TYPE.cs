namespace LANBENOR.Model
{
    public enum E_PC_NOTIFY_TYPE
    {
        /// <summary>
        /// Zero is important, which is the opposite of E_NOTIFY_NEW_TYPE.
        /// </summary>
        E_PNT_IMPORTANT = 0,
        E_PNT_UNIMPORTANT = 1,
        PUSH = E_PNT_UNIMPORTANT, // PushData.ePCNotifyType: 1 is a pop-up message, 0 a silent one
        NONE = -1,
    }
}
