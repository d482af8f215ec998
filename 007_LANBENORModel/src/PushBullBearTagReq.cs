/*
 * Pushes bull/bear feature tags for several securities at once, with an int saying where the tags
 * came from. WriteTo and ReadFrom handle the list under tag 0 and the source under tag 1.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PushBullBearTagReq : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushBullBearTagReq()
		{
		}



		#region key or data define

		//多股票特征多空结构
		private List<BullBearSecTag> _vBullBearSecTag;
		public List<BullBearSecTag> vBullBearSecTag
		{
			get { return _vBullBearSecTag; }
			set { _vBullBearSecTag = value; }
		}
		//特征标记来源: 1-实时信号, 2-收盘信号
		private int _TagFrom = 1;
		/// <summary>
		/// Initialized to 1 rather than 0, so a new request sends 1 unless changed, and ReadFrom
		/// passes 1 in with the tag.
		/// </summary>
		public int iTagFrom
		{
			get { return _TagFrom; }
			set { _TagFrom = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_vBullBearSecTag, 0);
			_os.Write(_TagFrom, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_vBullBearSecTag = _is.Read(this._vBullBearSecTag, 0, false);
			_TagFrom = _is.Read(this._TagFrom, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_vBullBearSecTag, "vBullBearSecTag");
			_ds.Display(_TagFrom, "iTagFrom");
		}
		#endregion
	}
}
