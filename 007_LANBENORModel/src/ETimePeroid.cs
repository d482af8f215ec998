/*
 * Greeting time periods; afternoon and night take implicit values 1 and 2.
 */
namespace LANBENOR.Model
{
    /**  
    Class Name:ETimePeroid   
    Class Description:问候语时间划分 
    */
    public enum ETimePeroid
    {
        TIME_PERIOD_MORNING = 0,
        TIME_PERIOD_AFTERNOON,
        TIME_PERIOD_NIGHT,
    }
}
