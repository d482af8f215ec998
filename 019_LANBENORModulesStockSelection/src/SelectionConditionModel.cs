/*
 * Holds a condition's display name and the list of main factor descriptions it applies; a plain
 * data holder with no behavior or validation.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Modules.StockSelection
{
    public class SelectionConditionModel
    {
        /// <summary>    
        /// 名称  
        /// </summary> 
        public string Name { set; get; }

        /// <summary>  
        /// 因子Id列表  
        /// </summary> 
        public List<MainFactorDesc> MainFactors { set; get; }
    }
}
