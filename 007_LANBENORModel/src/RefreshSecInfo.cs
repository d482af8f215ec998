/*
 * Describes one entry of a refresh request: a security code, two lists, two integers and a news
 * ID. WriteTo writes the seven fields under tags 0 to 6, ReadFrom reads them back under the same
 * tags, and Display prints them in that same order. The entries travel inside RefreshDataReq,
 * whose list encoding calls these methods per element.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RefreshSecInfo : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Field declaration order differs from the wire order; only the explicit tag numbers in
		/// WriteTo and ReadFrom decide placement, e.g. newsId is declared last but goes out under
		/// tag 3.
		/// </summary>
		private string dtSecCode = string.Empty;
		/// <summary>
		/// funcTypes and funcNames have no initializer and stay null until set or decoded, while
		/// the two strings start empty.
		/// </summary>
		private System.Collections.Generic.List<int> funcTypes;
		private int newsType;
		private System.Collections.Generic.List<string> funcNames;
		private int topicId;
		private int action;
		private string newsId = string.Empty;
		public RefreshSecInfo()
		{
		}
		public string sDtSecCode
		{
			get
			{
				return this.dtSecCode;
			}
			set
			{
				this.dtSecCode = value;
			}
		}
		public System.Collections.Generic.List<int> vtFuncType
		{
			get
			{
				return this.funcTypes;
			}
			set
			{
				this.funcTypes = value;
			}
		}
		public int eNewsType
		{
			get
			{
				return this.newsType;
			}
			set
			{
				this.newsType = value;
			}
		}
		public string sNewsId
		{
			get
			{
				return this.newsId;
			}
			set
			{
				this.newsId = value;
			}
		}
		public System.Collections.Generic.List<string> vFuncName
		{
			get
			{
				return this.funcNames;
			}
			set
			{
				this.funcNames = value;
			}
		}
		public int iTopicId
		{
			get
			{
				return this.topicId;
			}
			set
			{
				this.topicId = value;
			}
		}
		public int iAction
		{
			get
			{
				return this.action;
			}
			set
			{
				this.action = value;
			}
		}
		/// <summary>
		/// Tags run 0 to 6 with no gaps; adding a field means giving it a new tag here and the same
		/// tag in ReadFrom, since reusing one would make a reader place one field's value into
		/// another.
		/// </summary>
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.sDtSecCode, 0);
			_os.Write<int>(this.vtFuncType, 1);
			_os.Write(this.eNewsType, 2);
			_os.Write(this.sNewsId, 3);
			_os.Write<string>(this.vFuncName, 4);
			_os.Write(this.iTopicId, 5);
			_os.Write(this.iAction, 6);
		}
		/// <summary>
		/// Each Read gets the field's current value and its tag, and the result overwrites the
		/// field, so after decoding the lists are the instances Read returned.
		/// </summary>
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
			this.vtFuncType = _is.Read<int>(this.vtFuncType, 1, false);
			this.eNewsType = _is.Read(this.eNewsType, 2, false);
			this.sNewsId = _is.Read(this.sNewsId, 3, false);
			this.vFuncName = _is.Read<string>(this.vFuncName, 4, false);
			this.iTopicId = _is.Read(this.iTopicId, 5, false);
			this.iAction = _is.Read(this.iAction, 6, false);
		}
		/// <summary>
		/// One displayer is shared across all seven calls so the fields come out in tag order at
		/// one indent level.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sDtSecCode, l.ej(1628065587));
			protocolDisplayer.Display<int>(this.vtFuncType, l.ej(1628115478));
			protocolDisplayer.Display(this.eNewsType, l.ej(1628056756));
			protocolDisplayer.Display(this.sNewsId, l.ej(1628049868));
			protocolDisplayer.Display<string>(this.vFuncName, l.ej(1628115461));
			protocolDisplayer.Display(this.iTopicId, l.ej(1628080829));
			protocolDisplayer.Display(this.iAction, l.ej(1628115701));
		}
	}
}
