/*
 * Holds three strings for a stock note (the note, a colour value and a text) as a plain get/set
 * class with no serialization. All three start null, so readers must handle a missing value until
 * something assigns it.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;

    public class NoteInfo
    {
        private string _stockNote;
        private string _stockNoteColor;
        private string _noteText;

        public string StockNote
        {
            get
            {
                return this._stockNote;
            }
            set
            {
                this._stockNote = value;
            }
        }

        public string StockNoteColor
        {
            get
            {
                return this._stockNoteColor;
            }
            set
            {
                this._stockNoteColor = value;
            }
        }

        public string NoteText
        {
            get
            {
                return this._noteText;
            }
            set
            {
                this._noteText = value;
            }
        }
    }
}
