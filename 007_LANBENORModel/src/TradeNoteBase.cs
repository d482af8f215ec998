/*
 * A trade note record with five tagged fields that encodes, decodes and displays like the other
 * protocol structs, plus TransNote, which copies its data into a TStockNote.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class TradeNoteBase : ProtocolStruct
    {
        /// <summary>
        /// The auto-properties are also the message fields, tags 0 to 4 from UUID through
        /// Parameter. Strings start as string.Empty and the two long times as 0.
        /// </summary>
        public string UUID { set; get; } = string.Empty;
        public string SecCode { set; get; } = string.Empty;
        public long Createtime { set; get; }
        public long Updatetime { set; get; }
        public string Parameter { set; get; } = string.Empty;
        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(UUID, 0);
            _os.Write(SecCode, 1);
            _os.Write(Createtime, 2);
            _os.Write(Updatetime, 3);
            _os.Write(Parameter, 4);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            UUID = _is.Read(UUID, 0, false);
            SecCode = _is.Read(SecCode, 1, false);
            Createtime = _is.Read(Createtime, 2, false);
            Updatetime= _is.Read(Updatetime, 3, false);
            Parameter = _is.Read(Parameter, 4, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level)
        {

            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(UUID, "UUID");
            _ds.Display(SecCode, "SecCode");
            _ds.Display(Createtime, "Createtime");
            _ds.Display(Updatetime, "Updatetime");
            _ds.Display(Parameter, "Parameter");

        }

        #endregion

        public void TransNote(TStockNote note)
        {
            // When UUID.IsNull() is true, a new Guid string is assigned instead. It is not stored
            // back into UUID, so repeated calls on such a note produce different ids. Parameter is
            // not copied to the target note.
            note.UUId = UUID.IsNull() ? Guid.NewGuid().ToString() : UUID;
            note.SecCode = SecCode;
            note.iCreateTime = Createtime;
            note.iUpdateTime = Updatetime;
        }
    }
}
