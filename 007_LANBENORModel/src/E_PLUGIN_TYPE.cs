/*
 * Protocol plugin kinds numbered 1 to 5, with a PDF kind at 4.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 协议类型
    /// </summary>
	public enum E_PLUGIN_TYPE
	{
		E_PLUGIN_CHANGZHENG = 1,
		E_PLUGIN_DONGFANG = 2,
		E_PLUGIN_XINAN = 3,
		E_PLUGIN_PDF = 4,
		E_PLUGIN_COMMON_THINKIVE = 5, //通用的同花顺协议
	}
}
