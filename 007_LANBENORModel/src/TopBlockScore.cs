/*
 * Pairs a date with a list of BlockScore entries. WriteTo and ReadFrom carry the date at tag 0 and
 * the list at tag 3, and Display passes both to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopBlockScore : ProtocolStruct
	{
		private int _iDate;
		private List<BlockScore> _vBlockScore;
		public int iDate
		{
			get
			{
				return this._iDate;
			}
			set
			{
				this._iDate = value;
			}
		}
		public List<BlockScore> vBlockScore
		{
			get
			{
				return this._vBlockScore;
			}
			set
			{
				this._vBlockScore = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iDate, 0);
			// The list sits at tag 3, not tag 1, so tags 1 and 2 are unused in this struct and a
			// reader must look for the list at tag 3.
			_os.Write<BlockScore>(this.vBlockScore, 3);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iDate = _is.Read(this.iDate, 0, false);
			this.vBlockScore = _is.Read<BlockScore>(this.vBlockScore, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iDate, l.ej(1628073872));
			_ds.Display<BlockScore>(this.vBlockScore, l.ej(1628165184));
		}
	}
}
