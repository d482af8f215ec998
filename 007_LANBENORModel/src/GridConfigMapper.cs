/*
 * Holds a string Guid and an IsUsed flag as plain properties over private fields, with no other
 * logic.
 */
using System;
using SqlSugar;

namespace LANBENOR.Model
{
    public class GridConfigMapper
    {
        private string guid;
        private bool isUsed;

        public string Guid { get => guid; set => guid = value; }
        public bool IsUsed { get => isUsed; set => isUsed = value; }
    }
}
