/*
 * Describes XML-serializable shapes: a root "nodes" element holding "node" entries, each with
 * "name" and "desc" child elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 函数或关键字信息
    /// </summary>
    [Serializable]
    public class StrategyFunctionInfo
    {
        string _describiton;

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("desc")]
        public string Describiton
        {
            get => _describiton;
            // Leading '\n' characters are stripped on assignment, so a description starting on a
            // new line after its tag loses that break; null stays null.
            set => _describiton = value?.TrimStart('\n');
        }
    }

    /// <summary>
    /// 函数或关键字节点信息
    /// </summary>
    [XmlRoot("nodes")]
    public class StrategyFunctionNodes
    {
        [XmlElement("node")]
        public List<StrategyFunctionInfo> FunctionInfos { get; set; }
    }
}
