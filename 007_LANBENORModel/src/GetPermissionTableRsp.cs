/*
 * Carries three lists in one response: permission lists at tag 0, group lists at tag 1 and
 * PremissionTableList entries at tag 2. WriteTo, ReadFrom and Display walk them in that tag order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class GetPermissionTableRsp : ProtocolStruct
	{

		public List<PermissionList> vPermissionList
		{
			get { return permissionList; }
			set { permissionList = value; }
		}

		public List<GroupList> vGroupList
		{
			get { return groupList; }
			set { groupList = value; }
		}

		public List<PremissionTableList> vPremissionTableList
		{
			get { return premissionTableList; }
			set { premissionTableList = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<PermissionList>(this.vPermissionList, 0);
			_os.Write<GroupList>(this.vGroupList, 1);
			_os.Write<PremissionTableList>(this.vPremissionTableList, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// All three reads pass true, unlike most messages here. Each receives the current
			// list, possibly null, and its result replaces the field.
			this.vPermissionList = _is.Read<PermissionList>(this.vPermissionList, 0, true);
			this.vGroupList = _is.Read<GroupList>(this.vGroupList, 1, true);
			this.vPremissionTableList = _is.Read<PremissionTableList>(this.vPremissionTableList, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<PermissionList>(this.vPermissionList, l.ej(0x610a3a18));
			_ds.Display<GroupList>(this.vGroupList, l.ej(0x610a3a02));
			_ds.Display<PremissionTableList>(this.vPremissionTableList, l.ej(0x610a3af1));
		}

		/// <summary>
		/// All three lists are null until assigned or filled by ReadFrom, because no initializer
		/// creates them.
		/// </summary>
		private List<PermissionList> permissionList;
		private List<GroupList> groupList;
		private List<PremissionTableList> premissionTableList;
	}
}
