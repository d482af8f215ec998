/*
 * Communication server ids numbered 1 to 3, with END at 4 one past the last; zero, the default,
 * has no name.
 */
namespace LANBENOR.Model
{
    public enum TIRI_COMMSERVER_SERVER
    {
        TIRI_COMMSERVER_PHONEUTIL                 = 1,      //telephone server               
        TIRI_COMMSERVER_COMMUNICATOR              = 2,      //communicator server
        TIRI_COMMSERVER_ENTERTAINMENT             = 3,      //domain entertainment server
        TIRI_COMMSERVER_END                       = 4
    }
}
