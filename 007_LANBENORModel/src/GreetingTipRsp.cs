/*
 * Describes a greeting tip as a title, a content type and an ordered list of nodes. Each
 * GreetingTipNode pairs an integer node type with a raw byte payload. Both types move their fields
 * by numbered tag through the same protocol streams, and the response carries the nodes as a list
 * field.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public  sealed class GreetingTipNode : ProtocolStruct
    {
        public GreetingTipNode ()
        {
        }
        int __iNodeType;
        public int iNodeType
        {
            get{return __iNodeType;}
            set
            {
                __iNodeType = value;
            }
        } 

        /// <summary>
        /// The payload is opaque here, since no code in this type reads or interprets the bytes,
        /// and it stays null until set or read.
        /// </summary>
        byte[] __vNode;
        public byte[] vNode
        {
            get{return __vNode;}
            set
            {
                __vNode = value;
            }
        } 

        /// <summary>
        /// Writes the node type under tag 0 and the byte payload under tag 1, the same tags
        /// ReadFrom uses.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iNodeType , 0); 
            _os.Write(vNode , 1); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iNodeType = _is.Read(iNodeType, 0 , false); 
            vNode = _is.Read(vNode, 1 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iNodeType, ("iNodeType")); 
            _ds.Display(vNode, ("vNode")); 
        }
    }

    public  sealed class GreetingTipRsp : ProtocolStruct
    {
        public GreetingTipRsp ()
        {
        }
        string __sTitle = string.Empty;
        public string sTitle
        {
            get{return __sTitle;}
            set
            {
                __sTitle = value;
            }
        } 

        /// <summary>
        /// Null until set or read; the list keeps the order it was given in, since nothing here
        /// sorts it.
        /// </summary>
        List<GreetingTipNode> __vGTNode;
        public List<GreetingTipNode> vGTNode
        {
            get{return __vGTNode;}
            set
            {
                __vGTNode = value;
            }
        } 

        int __iContentType;
        public int iContentType
        {
            get{return __iContentType;}
            set
            {
                __iContentType = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Title, nodes and content type take tags 0, 1 and 2 here and in ReadFrom, so a new
            // field needs an unused tag in both methods.
            _os.Write(sTitle , 0); 
            _os.Write(vGTNode , 1); 
            _os.Write(iContentType , 2); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTitle = _is.Read(sTitle, 0 , false); 
            vGTNode = _is.Read(vGTNode, 1 , false); 
            iContentType = _is.Read(iContentType, 2 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sTitle, ("sTitle")); 
            _ds.Display(vGTNode, ("vGTNode")); 
            _ds.Display(iContentType, ("iContentType")); 
        }
    }
}
