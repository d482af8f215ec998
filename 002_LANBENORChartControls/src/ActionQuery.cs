/*
 * Holds one unusual-movement query as three settable values: the callback data, the query type and
 * a step count. Each value sits in a private field with no checks.
 */
using System;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 异动查询
    /// </summary>
    public class ActionQuery
    {
        QueryData data;
        /// <summary>
        /// 回调的查询数据
        /// </summary>
        public QueryData Data
        {
            get { return data; }
            set { data = value; }
        }
        QueryActionType action;
        /// <summary>
        /// 查询类型
        /// </summary>
        public QueryActionType Action
        {
            get { return action; }
            set { action = value; }
        }
        int steps;
        public int Steps
        {
            get { return steps; }
            set { steps = value; }
        }
    }
}
