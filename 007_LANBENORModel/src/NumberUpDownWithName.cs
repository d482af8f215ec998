namespace LANBENOR.Model
{
    /// <summary>
    /// 指标参数的一个带名称的可选取值（IndexParam.ParamRet 的元素）
    /// </summary>
    public class NumberUpDownWithName
    {
    }
}
