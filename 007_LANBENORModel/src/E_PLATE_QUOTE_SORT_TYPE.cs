/*
 * Plate quote sort direction, numbered 1 and 2; zero names no order.
 */
namespace LANBENOR.Model
{
	public enum E_PLATE_QUOTE_SORT_TYPE
	{
		E_PQT_INCEREASE = 1,	//升序
		E_PQT_DECRREASE = 2		//降序
	}

}
