/*
 * Carries a cinema response: a list of CinemaInfo entries, a sub-command number and an opaque byte
 * array. WriteTo and ReadFrom use tags 0, 1 and 2, and Display prints them in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaCinemaRsp : ProtocolStruct
    {
        /// <summary>
        /// Both the list and the byte array are null until set or read. The sub-command starts at
        /// 0.
        /// </summary>
        private List<CinemaInfo> cinemaInfo;
        private int subCmd;
        private byte[] nerResult;

        public YiyaCinemaRsp()
        {
        }

        public List<CinemaInfo> vcCinemaInfo
        {
            get
            {
                return this.cinemaInfo;
            }
            set
            {
                this.cinemaInfo = value;
            }
        }

        public int iSubCmd
        {
            get
            {
                return this.subCmd;
            }
            set
            {
                this.subCmd = value;
            }
        }

        public byte[] vcNerResult
        {
            get
            {
                return this.nerResult;
            }
            set
            {
                this.nerResult = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            // The list is cast to ICollection so that the collection overload writes it under tag
            // 0.
            protocolEncodeStream.Write<CinemaInfo>((ICollection<CinemaInfo>) this.vcCinemaInfo, 0);
            protocolEncodeStream.Write(this.iSubCmd, 1);
            // The byte array is written whole at tag 2. Its contents are not interpreted here.
            protocolEncodeStream.Write(this.vcNerResult, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The existing list is passed in and the returned list replaces the field reference.
            this.vcCinemaInfo = _is.Read<CinemaInfo>(this.vcCinemaInfo, 0, false);
            this.iSubCmd = _is.Read(this.iSubCmd, 1, false);
            this.vcNerResult = _is.Read(this.vcNerResult, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display<CinemaInfo>(this.vcCinemaInfo, l.ej(1628107642));
            // Uses the same label argument as the iSubCmd field in the other types in this
            // document.
            protocolDisplayer.Display(this.iSubCmd, l.ej(1628067558));
            protocolDisplayer.Display(this.vcNerResult, l.ej(1628175109));
        }
    }
}
