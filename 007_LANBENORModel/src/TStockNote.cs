/*
 * Maps one sticky note on a security to a row of the TStockNote table. The row is keyed by a UUID
 * string that the constructor generates, and it holds the note text, colour and long timestamps.
 * Trans copies a note's content onto another instance without changing that instance's identity or
 * security.
 */
using SqlSugar;
using System;

namespace LANBENOR.Model
{
    [SugarTable("TStockNote")]
    public class TStockNote
    {
        private string _uuid;
        /// <summary>
        /// UUID 标识
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsNullable = false)]
        public string UUId
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        private string _secCode;
        /// <summary>
        /// 证券代码
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public string SecCode
        {
            get { return _secCode; }
            set { _secCode = value; }
        }

        private string _stockName;
        /// <summary>
        /// 证券简称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockName
        {
            get { return _stockName; }
            set { _stockName = value; }
        }

        private string _stockNoteColor;
        /// <summary>
        /// 便签颜色
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockNoteColor
        {
            get { return _stockNoteColor; }
            set { _stockNoteColor = value; }
        }

        private string _stockNote;
        /// <summary>
        /// 极简便签颜色(已弃用) 极简便签唯一标识
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string StockNote
        {
            get { return _stockNote; }
            set { _stockNote = value; }
        }

        private string _nodeText;
        /// <summary>
        /// 便签内容
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public string NoteText
        {
            get { return _nodeText; }
            set { _nodeText = value; }
        }

        /// <summary>
        /// The creation and update times are long values, and nothing here fills them in.
        /// </summary>
        private long _icreateTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public long iCreateTime
        {
            get { return _icreateTime; }
            set { _icreateTime = value; }
        }

        private long _iupdateTime;
        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public long iUpdateTime
        {
            get { return _iupdateTime; }
            set { _iupdateTime = value; }
        }

        /// <summary>
        /// Every instance built this way gets a new random GUID string as its key, so two new notes
        /// never share one. An object meant to stand for an existing row needs UUId set afterwards.
        /// </summary>
        public TStockNote()
        {
            this.UUId = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Trans
        /// </summary>
        /// <param name="note">note</param>
        public void Trans(TStockNote note)
        {
            // Copies the colour, the StockNote field, the text and both timestamps from note.
            // UUId, SecCode and StockName stay as they were on this instance. A null note throws a
            // NullReferenceException on the first access.
            StockNoteColor = note.StockNoteColor;
            StockNote = note.StockNote;
            NoteText = note.NoteText;
            iCreateTime = note.iCreateTime;
            iUpdateTime = note.iUpdateTime;
        }
    }
}
