/*
 * Holds one public string constant, SYSERROR, whose value is its own name.
 */
using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	public class SYSERROR_CONST
	{

		public SYSERROR_CONST()
		{

		}
		
		/// <summary>
		///系统错误
		/// </summary>
		public const string SYSERROR = "SYSERROR"; 

#region IProtocol 成员
#endregion
	}

}
