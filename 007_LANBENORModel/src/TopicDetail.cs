/*
 * Gathers an id, name, description and timestamp with three lists (StockRela, TopicMessage,
 * TopicNews), two int-keyed TempItem dictionaries and a cycle type integer. WriteTo encodes all
 * ten fields at tags 0 through 9 in declaration order, ReadFrom decodes the same tags into the
 * properties, and Display passes each field to a ProtocolDisplayer. TopicDetailRsp nests one of
 * these at its tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopicDetail : ProtocolStruct
	{
		private string _sId = string.Empty;
		private string _sName = string.Empty;
		private string _sDescription = string.Empty;
		/// <summary>
		/// The timestamp is a 32-bit int, so it cannot hold a value above int.MaxValue
		/// (2147483647).
		/// </summary>
		private int _iTimestamp = 0;
		/// <summary>
		/// The three lists and the two dictionaries start null, unlike the strings and integers, so
		/// readers must handle null until a value is assigned or decoded.
		/// </summary>
		private List<StockRela> _vStockRela;
		private List<TopicMessage> _vTopicMessage;
		/// <summary>
		/// mTempItem and mTempItemByHour have the same type, Dictionary&lt;int, TempItem&gt;; only
		/// their tags, 6 and 8, tell them apart in the encoded data.
		/// </summary>
		private Dictionary<int, TempItem> _mTempItem;
		private List<TopicNews> _vTopicNews;
		private Dictionary<int, TempItem> _mTempItemByHour;
		private int _eCycleType = 0;
		public string sId
		{
			get
			{
				return this._sId;
			}
			set
			{
				this._sId = value;
			}
		}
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
		public int iTimestamp
		{
			get
			{
				return this._iTimestamp;
			}
			set
			{
				this._iTimestamp = value;
			}
		}
		public List<StockRela> vStockRela
		{
			get
			{
				return this._vStockRela;
			}
			set
			{
				this._vStockRela = value;
			}
		}
		public List<TopicMessage> vTopicMessage
		{
			get
			{
				return this._vTopicMessage;
			}
			set
			{
				this._vTopicMessage = value;
			}
		}
		public Dictionary<int, TempItem> mTempItem
		{
			get
			{
				return this._mTempItem;
			}
			set
			{
				this._mTempItem = value;
			}
		}
		public List<TopicNews> vTopicNews
		{
			get
			{
				return this._vTopicNews;
			}
			set
			{
				this._vTopicNews = value;
			}
		}
		public Dictionary<int, TempItem> mTempItemByHour
		{
			get
			{
				return this._mTempItemByHour;
			}
			set
			{
				this._mTempItemByHour = value;
			}
		}
		public int eCycleType
		{
			get
			{
				return this._eCycleType;
			}
			set
			{
				this._eCycleType = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sId, 0);
			_os.Write(this.sName, 1);
			_os.Write(this.sDescription, 2);
			_os.Write(this.iTimestamp, 3);
			_os.Write<StockRela>(this.vStockRela, 4);
			_os.Write<TopicMessage>(this.vTopicMessage, 5);
			// Maps go through the Write overload with two type parameters; dictionary keys are
			// unique, so each int key carries exactly one TempItem in the encoded map.
			_os.Write<int, TempItem>(this.mTempItem, 6);
			_os.Write<TopicNews>(this.vTopicNews, 7);
			_os.Write<int, TempItem>(this.mTempItemByHour, 8);
			_os.Write(this.eCycleType, 9);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sId = _is.Read(this.sId, 0, false);
			this.sName = _is.Read(this.sName, 1, false);
			this.sDescription = _is.Read(this.sDescription, 2, false);
			this.iTimestamp = _is.Read(this.iTimestamp, 3, false);
			this.vStockRela = _is.Read<StockRela>(this.vStockRela, 4, false);
			this.vTopicMessage = _is.Read<TopicMessage>(this.vTopicMessage, 5, false);
			// Each collection read passes the current collection with its tag, and the property is
			// set to whatever the decoder returns.
			this.mTempItem = _is.Read<int, TempItem>(this.mTempItem, 6, false);
			this.vTopicNews = _is.Read<TopicNews>(this.vTopicNews, 7, false);
			this.mTempItemByHour = _is.Read<int, TempItem>(this.mTempItemByHour, 8, false);
			this.eCycleType = _is.Read(this.eCycleType, 9, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sId, l.ej(1628061751));
			_ds.Display(this.sName, l.ej(1628063546));
			_ds.Display(this.sDescription, l.ej(1628069423));
			_ds.Display(this.iTimestamp, l.ej(1628166595));
			_ds.Display<StockRela>(this.vStockRela, l.ej(1628165151));
			_ds.Display<TopicMessage>(this.vTopicMessage, l.ej(1628165134));
			_ds.Display<int, TempItem>(this.mTempItem, l.ej(1628166626));
			_ds.Display<TopicNews>(this.vTopicNews, l.ej(1628165370));
			_ds.Display<int, TempItem>(this.mTempItemByHour, l.ej(1628165353));
			_ds.Display(this.eCycleType, l.ej(1628166420));
		}
	}
}
