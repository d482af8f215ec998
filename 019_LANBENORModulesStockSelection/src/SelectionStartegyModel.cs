/*
 * Root of the strategy XML: each StrategyCategory element directly under SelectionStrategy becomes
 * one entry of StrategyCategorys, with no wrapping list element.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace LANBENOR.Modules.StockSelection
{
    [XmlRoot("SelectionStrategy")]
    public class SelectionStartegyModel
    {

        /// <summary>  
        /// 策略类别列表  
        /// </summary> 
        [XmlElement("StrategyCategory")]
        public List<StrategyCategoryModel> StrategyCategorys { set; get; }

    }
}
