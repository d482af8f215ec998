/*
 * Notification return codes: 0 is success and every error sits in 1000 to 1013, counting up by
 * one.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 通知的返回码
    /// </summary>
    public enum E_NOTIFICAIION_RET
    {
        /// <summary>
        /// Only zero means success. E_NFR_PART_SENT_SUCCESS is 1006, so a test against this value
        /// alone reports a partial push as not successful.
        /// </summary>
        E_NFR_SUCC = 0,
        //服务器异常，请稍后再试
        E_NFR_EXCEPTION = 1000,
        //TaskId不能为空
        E_NFR_GUID_EMPTY = 1001,
        //userId无记录
        E_NFR_USER_NO_EXIST = 1002,
        //DeviceToken不能为空
        E_NFR_DEVICETOKE_EMPTY = 1003,
        //推送的操作不成功
        E_NFR_THIRD_PUSH_ERROR = 1004,
        //userInfo解析错误
        E_NFR_DECODE_USERINFO_ERROR = 1005,
        //如果部分用户推送成功时候，会返回此推送结果，表示推送部分用户失败
        E_NFR_PART_SENT_SUCCESS = 1006,
        //检查对应类型打开状态失败
        E_NFR_CHECK_PUSHCNTROL_ERROR = 1007,
        //您没有向该类消息推送的通知权限
        E_NFR_NOT_ALLOWED_PUSH = 1008,
        //推送ｇｕｉｄ时转换为对应ｉｄ失败
        E_NFR_ID_TO_GUID_ERROR = 1009,
        //请勿频繁操作
        E_NFR_ID_TOO_MUCH_ERROR = 1010,
        //TaskId无权限
        E_NFR_FREQUENT_LIMIT_ERROR = 1011,

        E_NTR_TIME_ERROR = 1012,

        /// <summary>
        /// This is the last code, 1013, so the next free one is 1014.
        /// </summary>
        E_CLASS_ID_ERROR = 1013

    }
}
