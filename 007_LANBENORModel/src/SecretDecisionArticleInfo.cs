/*
 * Describes one article with an id, a title, an author, a publish time held as a long and a list
 * of sub-article entries, and sends them with tags 0 to 4. The nested list goes last as a single
 * tagged value. WriteTo, ReadFrom and Display follow the same field order.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 秘密武器文章
	/// </summary>
	public sealed class SecretDecisionArticleInfo : ProtocolStruct
	{
		/// <summary>
		/// The strings start empty, but m_vItem starts null until assigned or read, so a new
		/// article has no list at all rather than an empty one.
		/// </summary>
		private string m_sArticleId = string.Empty;	/// <summary>
		/// 文章id
		/// </summary>

		private string m_sTitle = string.Empty;	/// <summary>
		/// 文章标题
		/// </summary>

		private string m_sAuthor = string.Empty;	/// <summary>
		/// 作者
		/// </summary>

		private long m_lPublishDate;	/// <summary>
		/// 发表时间(格式自定,可以直接解析)
		/// </summary>

		private List<SecretDecisionSubArticleInfo> m_vItem;	/// <summary>
		/// 文章列表
		/// </summary>


		public SecretDecisionArticleInfo()
		{
		}

		// Properties

		public string sArticleId
		{
			get { return this.m_sArticleId;	}
			set {  this.m_sArticleId = value; }
		}

		// Properties

		public string sTitle
		{
			get { return this.m_sTitle;	}
			set {  this.m_sTitle = value; }
		}

		// Properties

		public string sAuthor
		{
			get { return this.m_sAuthor;	}
			set {  this.m_sAuthor = value; }
		}

		// Properties

		public long lPublishDate
		{
			// A 64-bit value whose format is left to the producer; nothing here parses or checks
			// it.
			get { return this.m_lPublishDate;	}
			set {  this.m_lPublishDate = value; }
		}

		// Properties

		public List<SecretDecisionSubArticleInfo> vItem
		{
			get { return this.m_vItem;	}
			set {  this.m_vItem = value; }
		}


		/// <summary>
		/// Writes the four scalar fields, then the sub-article list as tag 4.
		/// </summary>
		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_sArticleId, 0 );
				writer.Write( this.m_sTitle, 1 );
				writer.Write( this.m_sAuthor, 2 );
				writer.Write( this.m_lPublishDate, 3 );
				writer.Write( this.m_vItem, 4 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_sArticleId = _is.Read( this.m_sArticleId,  0, false);
			this.m_sTitle = _is.Read( this.m_sTitle,  1, false);
			this.m_sAuthor = _is.Read( this.m_sAuthor,  2, false);
			this.m_lPublishDate = _is.Read( this.m_lPublishDate,  3, false);
			// The decoded list is assigned over m_vItem, replacing any list held before.
			this.m_vItem =  _is.Read( this.m_vItem,  4, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_sArticleId, "sArticleId");
				_disp.Display(this.m_sTitle, "sTitle");
				_disp.Display(this.m_sAuthor, "sAuthor");
				_disp.Display(this.m_lPublishDate, "lPublishDate");
				_disp.Display(this.m_vItem, "vItem");
		}

	}
}
