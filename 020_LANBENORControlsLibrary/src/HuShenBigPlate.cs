namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 沪深板块条的大类，值为 AIPlateBarForHS.BigPlates 的下标
    /// </summary>
    public enum HuShenBigPlate
    {
        /// <summary>沪深</summary>
        HuShen = 0,
        /// <summary>板块</summary>
        Plate = 1,
        /// <summary>自选板块</summary>
        OwnPlate = 2
    }
}
