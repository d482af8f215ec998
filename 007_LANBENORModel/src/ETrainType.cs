namespace LANBENOR.Model
{
    /**
    Class Name: ETrainType
    Class Description:火车类型
    */
    public enum ETrainType
    {
        /// <summary>
        /// There is no 1; ALL is 0 and MAX at 4 is a bound, not a train type.
        /// </summary>
        TRAIN_TYPE_ALL = 0,
        TRAIN_TYPE_DONGCHE = 2,
        TRAIN_TYPE_GAOTIE = 3,
        TRAIN_TYPE_MAX = 4,
    }
}
