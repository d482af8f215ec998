/*
 * Wraps a list of SecretDecisionArticleInfo as one tagged value, tag 0. Each of those articles
 * carries its own sub-article list, so the encoded data is two levels deep.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 秘密武器-文章列表
	/// </summary>
	public sealed class SecretDecisionArticleList : ProtocolStruct
	{
		/// <summary>
		/// Null after construction; ReadFrom replaces it with the decoded list.
		/// </summary>
		private List<SecretDecisionArticleInfo> m_vArticle;	/// <summary>
		/// 文章列表
		/// </summary>


		public SecretDecisionArticleList()
		{
		}

		// Properties

		public List<SecretDecisionArticleInfo> vArticle
		{
			get { return this.m_vArticle;	}
			set {  this.m_vArticle = value; }
		}


		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_vArticle, 0 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_vArticle =  _is.Read( this.m_vArticle,  0, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_vArticle, "vArticle");
		}

	}
}
