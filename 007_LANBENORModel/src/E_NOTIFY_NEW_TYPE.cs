/*
 * Server notification priority: 0 for common and 1 for important.
 */
namespace LANBENOR.Model
{
	//类型的消息服务器通知
	public enum E_NOTIFY_NEW_TYPE
	{
		E_NNT_COMMON = 0,
		E_NNT_IMPORTANT = 1
	} ;
	
}
