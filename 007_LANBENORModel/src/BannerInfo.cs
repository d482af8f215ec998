/*
 * Describes one banner entry with an integer id, three strings and a list of integers, encoded
 * under tags 0 to 4. WriteTo, ReadFrom and Display walk the fields in the same order with matching
 * tags, and the list comes last at tag 4.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class BannerInfo : ProtocolStruct
	{
		private int _iID;

		private string _sTitle = string.Empty;

		private string _sImgUrl = string.Empty;

		private string _sSkippUrl = string.Empty;

		/// <summary>
		/// This is the only field without an initializer, so it stays null until assigned. The
		/// strings start empty and iID starts at 0.
		/// </summary>
		private List<int> _vSceneType;

		public int iID
		{
			get
			{
				return this._iID;
			}
			set
			{
				this._iID = value;
			}
		}

		public string sTitle
		{
			get
			{
				return this._sTitle;
			}
			set
			{
				this._sTitle = value;
			}
		}

		public string sImgUrl
		{
			get
			{
				return this._sImgUrl;
			}
			set
			{
				this._sImgUrl = value;
			}
		}

		public string sSkippUrl
		{
			get
			{
				return this._sSkippUrl;
			}
			set
			{
				this._sSkippUrl = value;
			}
		}

		public List<int> vSceneType
		{
			get
			{
				return this._vSceneType;
			}
			set
			{
				this._vSceneType = value;
			}
		}

		public BannerInfo()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.iID, 0);
			os.Write(this.sTitle, 1);
			os.Write(this.sImgUrl, 2);
			os.Write(this.sSkippUrl, 3);
			// The explicit int type argument selects the list overload of Write. Read and Display
			// pass the same argument, so all three agree on the element type at tag 4.
			os.Write<int>(this.vSceneType, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iID = _is.Read(this.iID, 0, false);
			this.sTitle = _is.Read(this.sTitle, 1, false);
			this.sImgUrl = _is.Read(this.sImgUrl, 2, false);
			this.sSkippUrl = _is.Read(this.sSkippUrl, 3, false);
			this.vSceneType = _is.Read<int>(this.vSceneType, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display(this.iID, "iID");
			_params.Display(this.sTitle, "sTitle");
			_params.Display(this.sImgUrl, "sImgUrl");
			_params.Display(this.sSkippUrl, "sSkippUrl");
			_params.Display<int>(this.vSceneType, "vSceneType");
		}
	}
}
