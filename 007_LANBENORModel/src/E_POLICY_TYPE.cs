/*
 * Strategy kinds numbered 0 and 1, so an unset field reads as E_POLICY_DK.
 */
namespace LANBENOR.Model
{
	public enum E_POLICY_TYPE
	{
		E_POLICY_DK = 0, //点金策略
		E_POLICY_NX = 1 // 内线策略
	}
}
