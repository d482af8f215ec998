namespace LANBENOR.Model
{
	public enum E_PLATE_OP_CODE
	{
		/// <summary>
		/// The values cover every combination of board and new-high: 0 to 3.
		/// </summary>
		ALL_ST_NEW = 0, //全八板新高
		ALL_NO_NEW = 1, //全非八板新高
		ALL_ST_NO = 2, //全八板不新高
		ALL_NO_NO = 3 //全非八板不新高
	}
}
