/*
 * Holds session details as process-wide static strings that any code can read or overwrite;
 * nothing here checks or resets them.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Core
{
	public static class RDPInfo
	{
		public static string ROLE { get; set; }
		public static string AccountID { get; set; }
		public static string CUSTOMERCODE { get; set; }
		public static string SERVERCODE { get; set; }
		public static string USERNAME { get; set; }
		public static string STATUS { get; set; }
		public static string CLIENTKEY { get; set; }
		public static string SERVERIP { get; set; }
		/// <summary>
		/// The port is kept as text, so any numeric use needs parsing first.
		/// </summary>
		public static string SERVERPORT { get; set; }

		// Context keys under which a response carries these values back.
		public const string CUSTOMERCODE_KEY = PacketSystemKeyName.CustomerCode;
		public const string SERVERCODE_KEY = PacketSystemKeyName.ServerCode;
		public const string CLIENTKEY_KEY = PacketSystemKeyName.ClientKey;
	}

}
