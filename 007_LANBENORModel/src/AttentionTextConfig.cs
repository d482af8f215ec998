/*
 * Describes a text item whose style flags return 0, whose message returns an empty string and
 * whose color returns "#111111"; only TextSize, PosX and PosY can be set.
 */
namespace LANBENOR.Model
{
	public class AttentionTextConfig
	{
		public int IsBold
		{
			get
			{
				return 0;
			}
		}

		public int IsTilt
		{
			get
			{
				return 0;
			}
		}

		public int IsUnderline
		{
			get
			{
				return 0;
			}
		}

		public int IsMiddleline
		{
			get
			{
				return 0;
			}
		}

		public string TextMsg
		{
			get
			{
				return string.Empty;
			}
		}

		public string TextColor
		{
			get
			{
				return "#111111";
			}
		}

		public int TextSize
		{
			get;
			set;
		}

		public int PosX
		{
			get;
			set;
		}

		public int PosY
		{
			get;
			set;
		}

		public AttentionTextConfig()
		{
		}
	}
}
