/*
 * Describes a trend prediction for one security: its database code, a date string, a list of
 * closing prices, a float score and a text description. The five properties are written at tags 0
 * to 4, read back from the same tags in the same order, and printed by Display in that order.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///趋势预测
	/// </summary>
	public sealed class STTrendPredict : ProtocolStruct
	{

		public STTrendPredict()
		{
		}
		
		/// <summary>
		///dtsecid
		/// </summary>
		string _sDtSecCode = string.Empty;
		public string sDtSecCode
		{
			get
			{
		 		return _sDtSecCode;
			}
			set
			{
				_sDtSecCode=value;
			}
		}
		/// <summary>
		///日期
		/// </summary>
		string _sDate = string.Empty;
		public string sDate
		{
			get
			{
		 		return _sDate;
			}
			set
			{
				_sDate=value;
			}
		}
		/// <summary>
		///收盘价
		/// </summary>
		List<float> _vtClose;
		/// <summary>
		/// The list field starts null while the strings start empty, so this is the member that can
		/// be absent before ReadFrom or a setter fills it.
		/// </summary>
		public List<float> vtClose
		{
			get
			{
		 		return _vtClose;
			}
			set
			{
				_vtClose=value;
			}
		}
		/// <summary>
		///得分
		/// </summary>
		float _fScore;
		public float fScore
		{
			get
			{
		 		return _fScore;
			}
			set
			{
				_fScore=value;
			}
		}
		/// <summary>
		///分析描述
		/// </summary>
		string _sDesc = string.Empty;
		public string sDesc
		{
			get
			{
		 		return _sDesc;
			}
			set
			{
				_sDesc=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.sDtSecCode,0);
			_es.Write(this.sDate,1);
			_es.Write(this.vtClose,2);
			_es.Write(this.fScore,3);
			_es.Write(this.sDesc,4);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode=_is.Read(sDtSecCode,0,false);
			sDate=_is.Read(sDate,1,false);
			// Closes come back as floats, while STSecInfo stores a single close as an int.
			vtClose=_is.Read(vtClose,2,false);
			fScore=_is.Read(fScore,3,false);
			sDesc=_is.Read(sDesc,4,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sDtSecCode,"sDtSecCode");
			_ds.Display(this.sDate,"sDate");
			_ds.Display(this.vtClose,"vtClose");
			_ds.Display(this.fScore,"fScore");
			_ds.Display(this.sDesc,"sDesc");
		}

#endregion
	}

}
