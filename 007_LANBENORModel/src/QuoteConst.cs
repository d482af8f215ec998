namespace LANBENOR.Model
{
	/// <summary>
	/// 行情常量定义
	/// </summary>
	public static class QuoteConst
	{
	    /// <summary>
	    /// 中证500
	    /// </summary>
	    public const string ZZ500Code= "0105000905";
	    /// <summary>
	    /// 科创50
	    /// </summary>
	    public const string KC50Code= "0105000688";
	    /// <summary>
	    /// 沪深300
	    /// </summary>
	    public const string HS300Code= "0105000300";
	    /// <summary>
	    /// 上证50
	    /// </summary>
	    public const string SZ50Code= "0105000016";
	    /// <summary>
	    /// 上证180
	    /// </summary>
	    public const string SZ180Code= "0105000010";
	    /// <summary>
	    /// 上证380
	    /// </summary>
	    public const string SZ380Code= "0105000009";
	    /// <summary>
	    /// 上证指数
	    /// </summary>
	    public const string SZZSCode= "0105000001";
	    /// <summary>
	    /// 创业板50
	    /// </summary>
	    public const string CYB50Code= "0005399673";
	    /// <summary>
	    /// 云计算50
	    /// </summary>
	    public const string YS50Code= "0005399550";
	    /// <summary>
	    /// 深圳中证
	    /// </summary>
	    public const string SZZZCode= "0005399106";
	    /// <summary>
	    /// 中小板300
	    /// </summary>
	    public const string ZX300Code= "0005399008";
	    /// <summary>
	    /// 创业板指数
	    /// </summary>
	    public const string CYBZCode= "0005399006";
	    /// <summary>
	    /// 中小板指数
	    /// </summary>
	    public const string ZXBZCode= "0005399005";
	    /// <summary>
	    /// 深证100R
	    /// </summary>
	    public const string SZ100RCode= "0005399004";
	    /// <summary>
	    /// 深圳成指
	    /// </summary>
	    public const string SZCZCode= "0005399001";
	    /// <summary>
	    /// 所有指数代码
	    /// </summary>
	    public static System.Collections.Generic.List<string> IndexCodes = new System.Collections.Generic.List<string>() {l.ej(1628115208),l.ej(1628115447),l.ej(1628115430),l.ej(1628115413),l.ej(1628115396),l.ej(1628115379),l.ej(1628115362),l.ej(1628115345),l.ej(1628115328),l.ej(1628115055),l.ej(1628115038),l.ej(1628115021),l.ej(1628115004),l.ej(1628114987)};
	}

}
