/*
 * Defines two protocol structs for candidate star statements. CandidataStat carries one statement
 * string under tag 0, and CandidataStatList carries a list of CandidataStat under tag 0. Each
 * struct has WriteTo and ReadFrom methods that use the same tag, plus a Display method that labels
 * the field with its property name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	//智能候选请求：候选星级
	public sealed class CandidataStat : ProtocolStruct
	{
		/// <summary>
		/// Starts as an empty string rather than null, so WriteTo and Display always have a string
		/// to work with even before a value is set.
		/// </summary>
		private string _sStatment = string.Empty;

		public CandidataStat()
		{
		}

		public string sStatment { get { return _sStatment; } set { _sStatment = value; } }// 星级候选推荐语句
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
			_ds.Write(this.sStatment, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sStatment = _is.Read(this.sStatment, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sStatment, "sStatment");
		}
	}


	//智能候选：候选星级列表
	public sealed class CandidataStatList : ProtocolStruct
	{
		/// <summary>
		/// Starts as null until it is assigned or read, unlike the string in CandidataStat.
		/// </summary>
		private List<CandidataStat> _vCandidataStats = null;
		public CandidataStatList()
		{
		}
		public List<CandidataStat> vCandidataStats { get { return _vCandidataStats; } set { _vCandidataStats = value; } }
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
			_ds.Write(this.vCandidataStats, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vCandidataStats = _is.Read(this.vCandidataStats, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vCandidataStats, "vCandidataStats");
		}
	}

}
