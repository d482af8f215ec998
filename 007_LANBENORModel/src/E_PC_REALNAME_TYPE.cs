namespace LANBENOR.Model
{
    /// <summary>
    /// pc端实名认证类型
    /// </summary>
    public enum E_PC_REALNAME_TYPE
    {
        /// <summary>
        /// Zero is the WPF client, so an unset value reads as WPF.
        /// </summary>
        E_REALNAME_TYPE_WPF_WIN    =  0 , // WPF windows实名认证
        E_REALNAME_TYPE_QT_WIN     =  1 , // windows QT实名认证
        E_REALNAME_TYPE_QT_MAC     =  2   // Macintosh QT 实名认证
    }
}
