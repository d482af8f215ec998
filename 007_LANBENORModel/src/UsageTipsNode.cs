/*
 * One usage-tip record made of an integer id, the tip text and an integer Source, written under
 * tags 0, 1 and 2. ReadFrom reads the same tags in the same order, and Display prints each value
 * with its name. It is the item type used by the command request and by the tip list in the
 * response.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    public  sealed class UsageTipsNode : ProtocolStruct 
    	{
        private int _id = 0;   
        /// <summary>
        /// Defaults to an empty string, so the text is non-null even on a fresh node.
        /// </summary>
        private string _UsageTips = string.Empty;   
        private int _Source = 0;   
        public UsageTipsNode() 
        {
        }
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id  = value;
            }
        }
        public string UsageTips
        {
            get
            {
                return this._UsageTips;
            }
            set
            {
                this._UsageTips  = value;
            }
        }
        public int Source
        {
            get
            {
                return this._Source;
            }
            set
            {
                this._Source  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(id, 0);
            _os.Write(UsageTips, 1);
            _os.Write(Source, 2);
         }
        /// <summary>
        /// Each read passes the current property value together with its tag, and tags 0 to 2 must
        /// match WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.id = _is.Read(id, 0, false);
            this.UsageTips = _is.Read(UsageTips, 1, false);
            this.Source = _is.Read(Source, 2, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(id, "id");
            _ds.Display(UsageTips, "UsageTips");
            _ds.Display(Source, "Source");
        }
    }
}
