/*
 * Holds four string fields and is the value type stored in the DtMorNewsCacheInfo dictionary.
 * WriteTo writes them under tags 0 to 3, ReadFrom reads the same tags back, and Display appends
 * them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DtMorNewsItem :  ProtocolStruct 
	{
		
		/// <summary>
		/// All four strings default to string.Empty, so an item nobody has filled in still has
		/// non-null text under every tag.
		/// </summary>
		private string _sTitle = string.Empty;
		
		private string _sAbstract = string.Empty;
		
		private string _sNewsId = string.Empty;
		
		private string _sPublish = string.Empty;

		public DtMorNewsItem()
		{
		}

		public string sTitle
		{
			get
			{
				return _sTitle;
			}
			set
			{
				_sTitle = value;
			}
				
		}

		public string sAbstract
		{
			get
			{
				return _sAbstract;
			}
			set
			{
				_sAbstract = value;
			}
				
		}

		public string sNewsId
		{
			get
			{
				return _sNewsId;
			}
			set
			{
				_sNewsId = value;
			}
				
		}

		public string sPublish
		{
			get
			{
				return _sPublish;
			}
			set
			{
				_sPublish = value;
			}
				
		}

		public override void WriteTo(ProtocolEncodeStream es) 
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sTitle, 0);
			_os.Write(sAbstract, 1);
			_os.Write(sNewsId, 2);
			_os.Write(sPublish, 3);
		
		}

		/// <summary>
		/// Tags 0 to 3 must match WriteTo field by field. Each call's result overwrites the
		/// property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is) 
		{
			this.sTitle = _is.Read(this.sTitle, 0, false);
			this.sAbstract = _is.Read(this.sAbstract, 1, false);
			this.sNewsId = _is.Read(this.sNewsId, 2, false);
			this.sPublish = _is.Read(this.sPublish, 3, false);
		}
		public override void Display(StringBuilder _os, int _level) 
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			// Passes the same l.ej argument for sTitle that DtPayItem passes for its sTitle.
			_ds.Display(sTitle, l.ej(1628061802));
			_ds.Display(sAbstract, l.ej(1628049884));
			_ds.Display(sNewsId, l.ej(1628049868));
			_ds.Display(sPublish, l.ej(1628049854));
		}	
	}
}
