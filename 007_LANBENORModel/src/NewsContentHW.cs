/*
 * Pairs a hot word string with a nested NewsContentYIYA record. WriteTo emits the word as tag 0
 * and the record as tag 1, and ReadFrom decodes both by those tags, so the layout of tag 1 follows
 * NewsContentYIYA's own fields.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 资讯通知——热词(cmd=62, subcmd=3)
	/// </summary>
	public sealed class NewsContentHW : ProtocolStruct
	{
		#region Private Fields

		private string _sHotWord = string.Empty;
		/// <summary>
		/// Null until it is set or read, unlike sHotWord, which starts as string.Empty.
		/// </summary>
		private NewsContentYIYA _stNewsContent;

		#endregion

		#region Constructors

		public NewsContentHW()
		{
		}

		#endregion

		#region Properties

		public string sHotWord
		{
			get { return this._sHotWord; }
			set { this._sHotWord = value; }
		}

		public NewsContentYIYA stNewsContent
		{
			get { return this._stNewsContent; }
			set { this._stNewsContent = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sHotWord, 0);
			_os.Write(this.stNewsContent, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sHotWord = _is.Read(this.sHotWord, 0, false);
			// The nested record is read with the generic Read<NewsContentYIYA> form, which takes
			// no current value, and the result replaces whatever object the field held before.
			this.stNewsContent = _is.Read<NewsContentYIYA>(1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sHotWord,"sHotWord");
			_ds.Display(this.stNewsContent,"stNewsContent");
		}

		#endregion
	}
}
