/*
 * Data update states: scheduled is zero, then running, finished and failed.
 */
namespace LANBENOR.Model
{
    public enum ENUM_DATA_UPDATE_STATUS
    {
        EM_UPDATE_STATUS_SCHEDULE = 0,
        EM_UPDATE_STATUS_RUNNIN = 1,
        EM_UPDATE_STATUS_FINISH = 2,
        EM_UPDATE_STATUS_FAIL = 3,
    }
}
