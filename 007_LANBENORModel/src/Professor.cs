/*
 * Holds one expert profile record, five strings and an int channel, each a private field behind a
 * get/set property. WriteTo, ReadFrom and Display walk the same six fields in the same order. Tags
 * 0 to 5 pair each written field with the field ReadFrom fills.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 牛人
	/// </summary>
	public sealed class Professor : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public Professor()
		{
		}



		#region key or data define

		//牛人关键词
		private string _professorKey = string.Empty;
		public string sProfessorKey
		{
			get { return _professorKey; }
			set { _professorKey = value; }
		}
		//牛人名称
		private string _Name = string.Empty;
		public string sName
		{
			get { return _Name; }
			set { _Name = value; }
		}
		//图片
		private string _img = string.Empty;
		public string sImg
		{
			get { return _img; }
			set { _img = value; }
		}
		//描述
		private string _desc = string.Empty;
		public string sDesc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		//标签（多个以逗号分隔）
		private string _tags = string.Empty;
		public string sTags
		{
			get { return _tags; }
			set { _tags = value; }
		}
		//频道
		private int _channel;
		public int eChannel
		{
			get { return _channel; }
			set { _channel = value; }
		}


		#endregion



		#region common method

		/// <summary>
		/// Tags here must match ReadFrom's, or a value would be loaded into the wrong field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_professorKey, 0);
			_os.Write(_Name, 1);
			_os.Write(_img, 2);
			_os.Write(_desc, 3);
			_os.Write(_tags, 4);
			_os.Write(_channel, 5);
		}

		/// <summary>
		/// Each Read gets the field's current value and its tag, so on a new instance the strings
		/// pass string.Empty and the channel passes 0.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_professorKey = _is.Read(this._professorKey, 0, false);
			_Name = _is.Read(this._Name, 1, false);
			_img = _is.Read(this._img, 2, false);
			_desc = _is.Read(this._desc, 3, false);
			_tags = _is.Read(this._tags, 4, false);
			_channel = _is.Read(this._channel, 5, false);
		}

		/// <summary>
		/// Labels are the public property names, so renaming a property means changing its label
		/// here too.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_professorKey, "sProfessorKey");
			_ds.Display(_Name, "sName");
			_ds.Display(_img, "sImg");
			_ds.Display(_desc, "sDesc");
			_ds.Display(_tags, "sTags");
			_ds.Display(_channel, "eChannel");
		}
		#endregion
	}
}
