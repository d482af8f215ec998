/*
 * Holds three separate ticket strings, vtTicket, sTicket and sticket, each in its own field with
 * no checks; all start as null, and setting one leaves the others unchanged.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public class StAccountTicket
	{
		private string m_vtTicket;
		private string m_sTicket;
		private string m_sticket;
		public string vtTicket
		{
			get
			{
				return this.m_vtTicket;
			}
			set
			{
				this.m_vtTicket = value;
			}
		}
		public string sTicket
		{
			get
			{
				return this.m_sTicket;
			}
			set
			{
				this.m_sTicket = value;
			}
		}
		public string sticket
		{
			get
			{
				return this.m_sticket;
			}
			set
			{
				this.m_sticket = value;
			}
		}
	}
}
