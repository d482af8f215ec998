/*
 * Response holding one list of CategoryInfo under tag 0, which WriteTo encodes, ReadFrom decodes
 * and Display prints as vList.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetCategoryListRsp : ProtocolStruct
	{
		/// <summary>
		/// Null until it is assigned or decoded.
		/// </summary>
		private List<CategoryInfo> _vList;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCategoryListRsp()
		{
		}


		public List<CategoryInfo> vList
		{
			get { return _vList; }
			set { _vList = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(vList, (0));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list reference goes into the read with tag 0, and the returned list is
			// stored.
			vList = _is.Read(vList, (0), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(vList,"vList");
		}
	}
}
