/*
 * Wraps a single NewsDesc record, which is written as tag 0, read back from tag 0 and printed by
 * Display under stNewsDesc.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 资讯获取详细数据通知(cmd=62, subcmd=2)
	/// </summary>
	public sealed class NewsContentRsp : ProtocolStruct
	{
		#region Private Fields

		private NewsDesc _stNewsDesc;

		#endregion

		#region Constructors

		public NewsContentRsp()
		{
		}

		#endregion

		#region Properties

		public NewsDesc stNewsDesc
		{
			get { return this._stNewsDesc; }
			set { this._stNewsDesc = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stNewsDesc, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// This is the only read in these types that passes true as its last argument, so tag 0
			// here is read under a different setting from every other field; keep that flag when
			// editing.
			this.stNewsDesc = _is.Read<NewsDesc>(0, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stNewsDesc,"stNewsDesc");
		}

		#endregion
	}
}
