/*
 * Stores a record of twelve fields. One of them, vItem at tag 1, is a nested list of UserEvalItem
 * elements; the rest are ints, a long and strings at tags 0 and 2 to 11. ReadFrom and WriteTo
 * share these tag numbers, and Display prints the fields in the same order. Only the seven strings
 * get defaults, so the list stays null until it is decoded or assigned.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class AccuPointRiskEvalRecord : ProtocolStruct
    {
        /// <summary>
        /// Seven strings are set to empty here, but vItem is not created. Code that reads vItem on
        /// a fresh instance must allow for null.
        /// </summary>
        public AccuPointRiskEvalRecord()
        {
            this.sRiskType = string.Empty;
            this.sRiskDesc = string.Empty;
            this.sRiskTolerance = string.Empty;
            this.sRiskEvalId = string.Empty;
            this.sEvalVersion = string.Empty;
            this.sUserSignStr = string.Empty;
            this.sContractUrl = string.Empty;
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iEvalType, l.ej(1628062932));
            // The nested list goes through the generic Display overload, typed by its element, at
            // the same position it holds in the tag order.
            displayer.Display<UserEvalItem>(this.vItem, l.ej(1628063200));
            displayer.Display(this.iGetScore, l.ej(1628062916));
            displayer.Display(this.sRiskType, l.ej(1628062900));
            displayer.Display(this.sRiskDesc, l.ej(1628062884));
            displayer.Display(this.lEvalTime, l.ej(1628062868));
            // iRiskType at tag 6 is an int, separate from the string sRiskType at tag 3. Both are
            // shown, read and written as independent fields.
            displayer.Display(this.iRiskType, l.ej(1628062852));
            displayer.Display(this.sRiskTolerance, l.ej(1628063604));
            displayer.Display(this.sRiskEvalId, l.ej(1628063583));
            displayer.Display(this.sEvalVersion, l.ej(1628063565));
            displayer.Display(this.sUserSignStr, l.ej(1628062970));
            displayer.Display(this.sContractUrl, l.ej(1628062951));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iEvalType = _is.Read(this.iEvalType, 0, false);
            // The list is read with the generic overload, passing the existing vItem, which is
            // null on a fresh object.
            this.vItem = _is.Read<UserEvalItem>(this.vItem, 1, false);
            this.iGetScore = _is.Read(this.iGetScore, 2, false);
            this.sRiskType = _is.Read(this.sRiskType, 3, false);
            this.sRiskDesc = _is.Read(this.sRiskDesc, 4, false);
            this.lEvalTime = _is.Read(this.lEvalTime, 5, false);
            this.iRiskType = _is.Read(this.iRiskType, 6, false);
            this.sRiskTolerance = _is.Read(this.sRiskTolerance, 7, false);
            this.sRiskEvalId = _is.Read(this.sRiskEvalId, 8, false);
            this.sEvalVersion = _is.Read(this.sEvalVersion, 9, false);
            this.sUserSignStr = _is.Read(this.sUserSignStr, 10, false);
            this.sContractUrl = _is.Read(this.sContractUrl, 11, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iEvalType, 0);
            // The list is written at tag 1, between two ints, matching its read in ReadFrom.
            stream.Write<UserEvalItem>(this.vItem, 1);
            stream.Write(this.iGetScore, 2);
            stream.Write(this.sRiskType, 3);
            stream.Write(this.sRiskDesc, 4);
            stream.Write(this.lEvalTime, 5);
            stream.Write(this.iRiskType, 6);
            stream.Write(this.sRiskTolerance, 7);
            stream.Write(this.sRiskEvalId, 8);
            stream.Write(this.sEvalVersion, 9);
            stream.Write(this.sUserSignStr, 10);
            stream.Write(this.sContractUrl, 11);
        }

        public int iEvalType { get; set; }

        public List<UserEvalItem> vItem { set; get; }

        public int iGetScore { set; get; }

        public string sRiskType { set; get; }

        public string sRiskDesc { set; get; }

        public long lEvalTime { set; get; }

        public int iRiskType { set; get; }

        public string sRiskTolerance { set; get; }

        public string sRiskEvalId { set; get; }

        public string sEvalVersion { set; get; }

        public string sUserSignStr { set; get; }

        public string sContractUrl { set; get; }
    }
}
