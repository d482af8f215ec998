/*
 * Describes a card as a list of YiyaCardData scene entries plus an update command, an update
 * interval and a description. WriteTo and ReadFrom use tags 0 to 3, and Display keeps the same
 * order. The interval field is declared before the update command, but the tags put the command at
 * 1 and the interval at 2. Each YiyaCardData in the list brings its own scene, command and
 * byte-array fields under its own tags.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaCardInfo : ProtocolStruct
    {
        /// <summary>
        /// Null until set or read. Each element is a YiyaCardData as defined in this document.
        /// </summary>
        private List<YiyaCardData> sceneData;
        private int updateInterval;
        /// <summary>
        /// Both strings start empty. The interval is an int that starts at 0 and has no unit or
        /// range checked here.
        /// </summary>
        private string updateCmd = string.Empty;
        private string cardDescription = string.Empty;

        public YiyaCardInfo()
        {
        }

        public List<YiyaCardData> vecSceneData
        {
            get
            {
                return this.sceneData;
            }
            set
            {
                this.sceneData = value;
            }
        }

        public string sUpdateCmd
        {
            get
            {
                return this.updateCmd;
            }
            set
            {
                this.updateCmd = value;
            }
        }

        public int iUpdateInterval
        {
            get
            {
                return this.updateInterval;
            }
            set
            {
                this.updateInterval = value;
            }
        }

        public string sCardDescription
        {
            get
            {
                return this.cardDescription;
            }
            set
            {
                this.cardDescription = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            // The cast to ICollection picks the collection overload, so the whole list goes under
            // tag 0.
            protocolEncodeStream.Write<YiyaCardData>((ICollection<YiyaCardData>) this.vecSceneData, 0);
            protocolEncodeStream.Write(this.sUpdateCmd, 1);
            // The command is written at tag 1 and the interval at tag 2, so a decoder must expect
            // them in that order regardless of how the fields are declared.
            protocolEncodeStream.Write(this.iUpdateInterval, 2);
            protocolEncodeStream.Write(this.sCardDescription, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vecSceneData = _is.Read<YiyaCardData>(this.vecSceneData, 0, false);
            this.sUpdateCmd = _is.Read(this.sUpdateCmd, 1, false);
            this.iUpdateInterval = _is.Read(this.iUpdateInterval, 2, false);
            this.sCardDescription = _is.Read(this.sCardDescription, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display<YiyaCardData>(this.vecSceneData, l.ej(1628175190));
            protocolDisplayer.Display(this.sUpdateCmd, l.ej(1628175171));
            protocolDisplayer.Display(this.iUpdateInterval, l.ej(1628175154));
            protocolDisplayer.Display(this.sCardDescription, l.ej(1628175132));
        }
    }
}
