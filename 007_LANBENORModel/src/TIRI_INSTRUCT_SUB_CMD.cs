/*
 * Sub-command codes for TIRI instructs, numbered from 1, with MAX at 37 as the upper marker. There
 * is no zero member, so a default value is unnamed, and 19 is skipped.
 */
namespace LANBENOR.Model
{
    public enum TIRI_INSTRUCT_SUB_CMD
    {
        TIRI_INSTRUCT_SUB_CMD_HELP                  = 1,
        TIRI_INSTRUCT_SUB_CMD_DOWN_TTS              = 2,
        TIRI_INSTRUCT_SUB_CMD_PRINT_SCREEN          = 3,
        TIRI_INSTRUCT_SUB_CMD_CLEAR_SCREEN          = 4,
        TIRI_INSTRUCT_SUB_CMD_QUERY_VERSION         = 5,
        TIRI_INSTRUCT_SUB_CMD_QUERY_GUID            = 6,
        TIRI_INSTRUCT_SUB_CMD_SWITCH_ENVIRON        = 7,
        TIRI_INSTRUCT_SUB_CMD_CHECK_LBS             = 8,
        TIRI_INSTRUCT_SUB_CMD_DOWN_ASR_RESOURCE     = 9,
        TIRI_INSTRUCT_SUB_CMD_OPEN_SYSTEM_SETTING     = 10,
        TIRI_INSTRUCT_SUB_CMD_OPEN_BRIGHTNESS_SETTING = 11,
        TIRI_INSTRUCT_SUB_CMD_OPEN_DATETIME_SETTING   = 12,
        TIRI_INSTRUCT_SUB_CMD_OPEN_DEBUG_SETTING      = 13,
        TIRI_INSTRUCT_SUB_CMD_SHOW_HARDWARE_INFO      = 14,
        TIRI_INSTRUCT_SUB_CMD_SHOW_OS_INFO            = 15,

        TIRI_INSTRUCT_SUB_CMD_TURN_SOUND_MAX        = 16,
        TIRI_INSTRUCT_SUB_CMD_TURN_SOUND_MIN        = 17,
        /// <summary>
        /// CHECK_ENVIRONMENT at 18 is followed by INTELLIGENT_CLASSIFY at 20, so a loop from HELP
        /// (1) up to MAX (37) would meet 19, which has no name.
        /// </summary>
        TIRI_INSTRUCT_SUB_CMD_CHECK_ENVIRONMENT     = 18, 

        TIRI_INSTRUCT_SUB_CMD_INTELLIGENT_CLASSIFY  = 20,
        TIRI_INSTRUCT_SUB_CMD_LOCK_LAYOUT           = 21,
        TIRI_INSTRUCT_SUB_CMD_UNLOCK_LAYOUT         = 22,

        TIRI_INSTRUCT_SUB_CMD_CHECK_UPDATE         = 23,
        TIRI_INSTRUCT_SUB_CMD_TELL_PROBLEM         = 24,
        TIRI_INSTRUCT_SUB_CMD_SET_DEFAULT_DESKTOP   = 25,
        TIRI_INSTRUCT_SUB_CMD_CLEAR_BROWSER_CACHE   = 26,
        TIRI_INSTRUCT_SUB_CMD_OPEN_QUBE_SETTINGS    = 27,

        TIRI_INSTRUCT_SUB_CMD_CLEAR_ALL_APP         = 28,
        TIRI_INSTRUCT_SUB_CMD_RESET                 = 29,
        TIRI_INSTRUCT_SUB_CMD_POWER_RANK            = 30,
        TIRI_INSTRUCT_SUB_CMD_LIST_RUNNING_APP      = 31,
        TIRI_INSTRUCT_SUB_CMD_OPEN_QR_CODE          = 32,
        /// <summary>
        /// The four QB_SWITCH codes sit together at 33 to 36: DEBUG, REAL, LAB, GRAY.
        /// </summary>
        TIRI_INSTRUCT_SUB_CMD_QB_SWITCH_DEBUG       = 33,
        TIRI_INSTRUCT_SUB_CMD_QB_SWITCH_REAL        = 34,
        TIRI_INSTRUCT_SUB_CMD_QB_SWITCH_LAB         = 35,
        TIRI_INSTRUCT_SUB_CMD_QB_SWITCH_GRAY        = 36,

        /// <summary>
        /// MAX is the last code, QB_SWITCH_GRAY at 36, plus one, so the named sub-commands are the
        /// values with 1 &lt;= value &lt; 37, apart from 19.
        /// </summary>
        TIRI_INSTRUCT_SUB_CMD_MAX                   = 37,
    }
}
