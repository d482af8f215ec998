/*
 * Holds a name, an image string and a description, a creation time integer, one nested NewsDesc
 * and a list of TopicSubDir entries. WriteTo encodes the six fields at tags 0 through 5, ReadFrom
 * decodes the same tags, and Display passes each field to a ProtocolDisplayer. TopicInfoRsp nests
 * one of these at tag 1.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopicInfo : ProtocolStruct
	{
		private string _sName = string.Empty;
		private string _sImg = string.Empty;
		private string _sDescription = string.Empty;
		private int _iCreatetime = 0;
		/// <summary>
		/// The nested NewsDesc and the list start null, while the strings start empty and the time
		/// starts at zero.
		/// </summary>
		private NewsDesc _stFaceNews = null;
		private List<TopicSubDir> _vTopicSubDir;
		public string sName
		{
			get
			{
				return this._sName;
			}
			set
			{
				this._sName = value;
			}
		}
		public string sImg
		{
			get
			{
				return this._sImg;
			}
			set
			{
				this._sImg = value;
			}
		}
		public string sDescription
		{
			get
			{
				return this._sDescription;
			}
			set
			{
				this._sDescription = value;
			}
		}
		public int iCreatetime
		{
			get
			{
				return this._iCreatetime;
			}
			set
			{
				this._iCreatetime = value;
			}
		}
		public NewsDesc stFaceNews
		{
			get
			{
				return this._stFaceNews;
			}
			set
			{
				this._stFaceNews = value;
			}
		}
		public List<TopicSubDir> vTopicSubDir
		{
			get
			{
				return this._vTopicSubDir;
			}
			set
			{
				this._vTopicSubDir = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sName, 0);
			_os.Write(this.sImg, 1);
			_os.Write(this.sDescription, 2);
			_os.Write(this.iCreatetime, 3);
			// stFaceNews goes to the struct overload of Write and vTopicSubDir to the generic list
			// overload, each with its own tag.
			_os.Write(this.stFaceNews, 4);
			_os.Write<TopicSubDir>(this.vTopicSubDir, 5);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sName = _is.Read(this.sName, 0, false);
			this.sImg = _is.Read(this.sImg, 1, false);
			this.sDescription = _is.Read(this.sDescription, 2, false);
			this.iCreatetime = _is.Read(this.iCreatetime, 3, false);
			// The NewsDesc read takes only the tag and the flag, so the field is replaced by the
			// decoder's result; the list read also receives the current list.
			this.stFaceNews = _is.Read<NewsDesc>(4, false);
			this.vTopicSubDir = _is.Read<TopicSubDir>(this.vTopicSubDir, 5, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sName, l.ej(1628063546));
			_ds.Display(this.sImg, l.ej(1628117815));
			_ds.Display(this.sDescription, l.ej(1628069423));
			_ds.Display(this.iCreatetime, l.ej(1628165311));
			_ds.Display<NewsDesc>(this.stFaceNews, l.ej(1628165293));
			_ds.Display<TopicSubDir>(this.vTopicSubDir, l.ej(1628165276));
		}
	}
}
