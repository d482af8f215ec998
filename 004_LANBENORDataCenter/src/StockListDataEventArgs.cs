/*
 * Event payload pairing a string guid with the list of MQuote results. Both are settable after
 * construction, so a handler can read or replace them.
 */
using LANBENOR.Model.ComponetModel;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    public class StockListDataEventArgs : EventArgs
    {
        private string guid;

        private List<MQuote> lists;

        public StockListDataEventArgs(string guid, List<MQuote> lists)
        {
            Guid = guid;
            Lists = lists;
        }

        public string Guid { get => guid; set => guid = value; }

        public List<MQuote> Lists { get => lists; set => lists = value; }
    }
}
