/*
 * Carries an integer iTotal alongside the string list vItem.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class OrderData
	{
		public int iTotal { get; set; }
		public List<string> vItem { get; set; }
	}
}
