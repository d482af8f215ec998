/*
 * Holds a list of NotAttentionVItemItem entries alongside three integer fields, iStatus, iTotal
 * and sSort, each stored as given.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class NotAttentionData
    {
        private int _iStatus;
        private int _iTotal;
        private int _sSort;
        /// <summary>
        /// Null until assigned. iTotal is not computed from this list, so the two can differ.
        /// </summary>
        private List<NotAttentionVItemItem> _vItem;
        public NotAttentionData()
        {
        }
        public int iStatus { get => _iStatus; set => _iStatus = value; }
        public int iTotal { get => _iTotal; set => _iTotal = value; }
        public int sSort { get => _sSort; set => _sSort = value; }
        public List<NotAttentionVItemItem> vItem { get => _vItem; set => _vItem = value; }

    }
}
