namespace LANBENOR.Model
{
	public enum E_MORE_OR_EMPTY
	{
		/// <summary>
		/// The value -1 is a placeholder, and the real states run from 0 to 3.
		/// </summary>
		E_EMOE_DEFAULT = -1,//默认值 无意义
		E_MORE_TO_EMPTY = 0,//多转空
		E_EMPTY_TO_MORE = 1,//空转多
		E_CONTINUE_MORE = 2,//连多
		E_CONTINUE_EMPTY = 3 //连空
	}

}
