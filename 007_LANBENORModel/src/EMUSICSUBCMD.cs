/*
 * Music sub-commands: values 0 to 6 name actions such as play and lyric search, and 100 marks an
 * error.
 */
namespace LANBENOR.Model
{
    public enum EMUSICSUBCMD
    {
        SUB_CMD_MUSIC_PLAY = 0,
        SUB_CMD_MUSIC_BACKWARD = 1,
        SUB_CMD_MUSIC_FORWARD = 2,
        SUB_CMD_MUSIC_CHANGE = 3,
        SUB_CMD_MUSIC_ONLY_DISPLAY = 4,
        SUB_CMD_MUSIC_PRI_PLAYLOCAL = 5,
        SUB_CMD_MUSIC_LYRIC_SEARCH = 6,
        SUB_CMD_MUSIC_ERROR = 100,
    }
}
