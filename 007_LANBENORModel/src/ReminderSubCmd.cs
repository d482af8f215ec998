namespace LANBENOR.Model
{
    /// <summary>
    /// 提醒子命令对应的操作类型
    /// </summary>
    public enum ReminderSubCmd
    {
        /// <summary>
        /// Negative means failure and zero means success; 1 to 3 are days relative to today, 4 uses
        /// a given date.
        /// </summary>
        RSC_FAILURE = -1,               //失败
        RSC_OK = 0,                     //成功
        RSC_TODAY = 1,                  //今天
        RSC_TOMORROW = 2,               //明天
        RSC_AFERTOMORROW = 3,           //后天
        RSC_SELECT = 4,                 //指定日期
        RSC_UPLOAD_TIMEZONE = 5         //上报消息接受时段  
    }
}
