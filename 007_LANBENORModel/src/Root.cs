/*
 * Holds a plain result object with a success string, an integer code and a message. It has no
 * logic and no defaults, so all three start at null or 0.
 */
namespace LANBENOR.Model
{
	public class Root
	{
		/// <summary>
		/// The field is a string, not a bool, so whatever text arrives is kept as is.
		/// </summary>
		private string successValue;

		private int codeValue;

		private string message;

		public string success
		{
			get
			{
				return this.successValue;
			}
			set
			{
				this.successValue = value;
			}
		}

		public int code
		{
			get
			{
				return this.codeValue;
			}
			set
			{
				this.codeValue = value;
			}
		}

		public string msg
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
	}
}
