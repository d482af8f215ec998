namespace LANBENOR.Model
{
    /// <summary>
    /// Zero means the checkbox was set by the user directly, and 1 means it was checked as a result
    /// of another choice.
    /// </summary>
    public enum E_Mark_Group
    {
        //CheckBox主动设置
        CheckBoxSelf = 0,

        //CheckBox被动选中
        CheckBoxSubject = 1,

        //NumericUpDown 数字选择框
        NumericUpDown = 2,

        //向上加速选中组
        SpeedUpSelected = 3,

        //向下加速选中组
        SpeedDownSelected = 4,

        // Groups of the stare module's settings (another version's names).
        Nums = NumericUpDown,
        GROUP = 5,
        MUTUAL = 6,
        Mark = 7,
        PAGEPARAM = 8,
        SelfSelected = 9,
        BlockTransactionRaw = 10,
        ExpressTransactionRaw = 11
    }
}
