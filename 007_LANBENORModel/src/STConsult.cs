/*
 * Holds one security's value, two STRank rankings, a description and a string-to-int map, all
 * written to and read from a tagged protocol stream. WriteTo emits the six fields under tags 0 to
 * 5, ReadFrom reads the same tags, and Display prints them in the same order. The map and both
 * rankings start null, the two strings start empty and fVal starts at 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class STConsult : ProtocolStruct
	{
        public string sDtSecCode
        {
            get
            {
                return secCode;
            }
            set
            {
                secCode = value;
            }
        }

        public float fVal
        {
            get
            {
                return val;
            }
            set
            {
                val = value;
            }
        }

        public STRank stIndSTRank
        {
            get
            {
                return industryRank;
            }
            set
            {
                industryRank = value;
            }
        }

        public STRank stAllDtSTRank
        {
            get
            {
                return allRank;
            }
            set
            {
                allRank = value;
            }
        }

        public string sConsultDesc
        {
            get
            {
                return consultDesc;
            }
            set
            {
                consultDesc = value;
            }
        }

        public Dictionary<string, int> mpDateNum
        {
            get
            {
                return dateNums;
            }
            set
            {
                dateNums = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(fVal, 1);
            // Two STRank values go under tags 2 and 3; because they share a type, only the tag
            // tells the industry ranking from the overall one.
            stream.Write(stIndSTRank, 2);
            stream.Write(stAllDtSTRank, 3);
            stream.Write(sConsultDesc, 4);
            // The map is written with explicit key and value types, string and int, and ReadFrom
            // reads it back with the same pair under tag 5.
            stream.Write<string, int>(mpDateNum, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fVal = _is.Read(fVal, 1, false);
            // Both rankings are read by type and tag alone, without the current value, so each
            // Read result replaces the existing STRank object.
            stIndSTRank = _is.Read<STRank>(0x2, false);
            stAllDtSTRank = _is.Read<STRank>(0x3, false);
            sConsultDesc = _is.Read(sConsultDesc, 4, false);
            mpDateNum = _is.Read<string, int>(mpDateNum, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, l.ej(1628065587));
            displayer.Display(fVal, l.ej(1628053090));
            displayer.Display<STRank>(stIndSTRank, l.ej(1628120398));
            displayer.Display<STRank>(stAllDtSTRank, l.ej(1628120380));
            displayer.Display(sConsultDesc, l.ej(1628120360));
            displayer.Display<string, int>(mpDateNum, l.ej(1628120341));
        }

        private float val;
        private STRank industryRank;
        private STRank allRank;
        private Dictionary<string, int> dateNums;
        private string secCode = string.Empty;
        private string consultDesc = string.Empty;
	}
}
