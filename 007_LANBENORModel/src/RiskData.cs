/*
 * Holds one risk record for binding to a view, with dates, source, rating, type texts, keyword,
 * description, background brush, display text and two nested data objects. It derives from
 * ViewModelBase. Only noticedate, keyword, background and riskStr raise OnPropertyChanged when
 * set; every other setter just stores the value.
 */
using LANBENOR.Utility;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace LANBENOR.Model
{
	public class RiskData : ViewModelBase
	{
		private string reportDate;

		private string noticeDate;

		private string infoSource;

		/// <summary>
		/// Nullable, so a record can carry no rating at all, which is distinct from a rating of 0.
		/// </summary>
		private int? ratingValue;

		private string typeText;

		private string subType;

		private string typeValue;

		private string tenseValue;

		private string effectValue;

		/// <summary>
		/// Typed as object, so the property accepts any value; nothing in this class constrains or
		/// converts it.
		/// </summary>
		private object descriptionValue;

		private string keywordValue;

		private string descType;

		private Brush backgroundBrush;

		private string riskText;

		private JCJHData jcjhData;

		private GQZYData gqzyData;

		public string reportdate
		{
			get
			{
				return this.reportDate;
			}
			set
			{
				this.reportDate = value;
			}
		}

		public string noticedate
		{
			get
			{
				return this.noticeDate;
			}
			set
			{
				this.noticeDate = value;
				// The lambda names this property so ViewModelBase can raise the change for it.
				// Assigning the field directly would skip the notification.
				base.OnPropertyChanged<string>(() => this.noticedate);
			}
		}

		public string infosource
		{
			get
			{
				return this.infoSource;
			}
			set
			{
				this.infoSource = value;
			}
		}

		public int? rating
		{
			get
			{
				return this.ratingValue;
			}
			set
			{
				this.ratingValue = value;
			}
		}

		public string typetext
		{
			get
			{
				return this.typeText;
			}
			set
			{
				this.typeText = value;
			}
		}

		public string subtype
		{
			get
			{
				return this.subType;
			}
			set
			{
				this.subType = value;
			}
		}

		public string type
		{
			get
			{
				return this.typeValue;
			}
			set
			{
				this.typeValue = value;
			}
		}

		public string tense
		{
			get
			{
				return this.tenseValue;
			}
			set
			{
				this.tenseValue = value;
			}
		}

		public string effect
		{
			get
			{
				return this.effectValue;
			}
			set
			{
				this.effectValue = value;
			}
		}

		public object description
		{
			get
			{
				return this.descriptionValue;
			}
			set
			{
				this.descriptionValue = value;
			}
		}

		public string keyword
		{
			get
			{
				return this.keywordValue;
			}
			set
			{
				this.keywordValue = value;
				// Raised after the field is stored, so a listener that reads keyword sees the new
				// value.
				base.OnPropertyChanged<string>(() => this.keyword);
			}
		}

		public string desctype
		{
			get
			{
				return this.descType;
			}
			set
			{
				this.descType = value;
			}
		}

		public Brush background
		{
			get
			{
				return this.backgroundBrush;
			}
			set
			{
				this.backgroundBrush = value;
				// Brush comes from WPF media, so this record is tied to the WPF UI stack.
				base.OnPropertyChanged<Brush>(() => this.background);
			}
		}

		public string riskStr
		{
			get
			{
				return this.riskText;
			}
			set
			{
				this.riskText = value;
				base.OnPropertyChanged<string>(() => this.riskStr);
			}
		}

		public JCJHData jcjh
		{
			get
			{
				return this.jcjhData;
			}
			set
			{
				this.jcjhData = value;
			}
		}

		public GQZYData gqzy
		{
			get
			{
				return this.gqzyData;
			}
			set
			{
				this.gqzyData = value;
			}
		}

		public RiskData()
		{
			// Only desctype gets a start value, from l.ej. Every other string and both nested
			// objects start null, and rating starts without a value.
			this.descType = l.ej(1628121213);
		}
	}
}
