/*
 * Describes an action on a user group: an app id, an int action type, a group name, a group id and
 * a list of open id strings, under tags 0 to 4. The list goes through the generic Write<string>,
 * Read<string> and Display<string> overloads. ReadFrom hands the existing list to Read and keeps
 * the list it returns. The list field starts null while the other fields start empty or zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActUserGroupReq : ProtocolStruct
    {
        private string appId = String.Empty;
        /// <summary>
        /// The action type is kept as a plain int, and no enum type is applied in this class.
        /// </summary>
        private int actType = 0;
        private string name = String.Empty;
        private int groupId = 0;
        private List<string> openIds = null;

        public ActUserGroupReq()
        {
        }

        public string sAppID
        {
            get { return this.appId; }
            set { this.appId = value; }
        }
        public int eActType
        {
            get { return this.actType; }
            set { this.actType = value; }
        }
        public string sName
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public int iGroupID
        {
            get { return this.groupId; }
            set { this.groupId = value; }
        }
        public List<string> vOpenID
        {
            get { return this.openIds; }
            set { this.openIds = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sAppID, 0);
            _os.Write(this.eActType, 1);
            _os.Write(this.sName, 2);
            _os.Write(this.iGroupID, 3);
            _os.Write<string>(this.vOpenID, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sAppID = _is.Read(this.sAppID, 0, false);
            this.eActType = _is.Read(this.eActType, 1, false);
            this.sName = _is.Read(this.sName, 2, false);
            this.iGroupID = _is.Read(this.iGroupID, 3, false);
            // The current list, which is null on a fresh instance, is passed in, and the returned
            // list replaces it.
            this.vOpenID = _is.Read<string>(this.vOpenID, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sAppID, "sAppID");
            _ds.Display(this.eActType, "eActType");
            _ds.Display(this.sName, "sName");
            _ds.Display(this.iGroupID, "iGroupID");
            _ds.Display<string>(this.vOpenID, "vOpenID");
        }
    }

}
