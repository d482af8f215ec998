/*
 * Bundles a list of YiyaNovelInfo records with three maps from a string key to a list of ints, and
 * serializes all four under tags 0 to 3. Every member starts null and is replaced wholesale by
 * ReadFrom or a setter. Each read passes false as its flag and hands over the current reference.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class NovelCache : ProtocolStruct
    {
        private List<YiyaNovelInfo> _vecYiyaNovelInfo;
        /// <summary>
        /// Each map value is a List&lt;int&gt;, and this class never checks those ints against the
        /// count of vecYiyaNovelInfo. Code that uses them as list positions must check the range
        /// itself; for example, a value of 5 needs a list of at least 6 entries.
        /// </summary>
        private Dictionary<string, List<int>> _mapNovelName2Index;
        private Dictionary<string, List<int>> _mapNovelAuthor2Index;
        private Dictionary<string, List<int>> _mapNovelType2Index;

        public List<YiyaNovelInfo> vecYiyaNovelInfo
        {
            get
            {
                return this._vecYiyaNovelInfo;
            }
            set
            {
                this._vecYiyaNovelInfo = value;
            }
        }

        public Dictionary<string, List<int>> mapNovelName2Index
        {
            get
            {
                return this._mapNovelName2Index;
            }
            set
            {
                this._mapNovelName2Index = value;
            }
        }

        public Dictionary<string, List<int>> mapNovelAuthor2Index
        {
            get
            {
                return this._mapNovelAuthor2Index;
            }
            set
            {
                this._mapNovelAuthor2Index = value;
            }
        }

        public Dictionary<string, List<int>> mapNovelType2Index
        {
            get
            {
                return this._mapNovelType2Index;
            }
            set
            {
                this._mapNovelType2Index = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream1 = new ProtocolEncodeStream(es);
            // The list uses the single-type Write overload, and the three maps use the two-type
            // overload with List<int> as the value type. ReadFrom must pass the same type
            // arguments for tags 0 to 3.
            stream1.Write<YiyaNovelInfo>(this.vecYiyaNovelInfo, 0);
            stream1.Write<string, List<int>>(this.mapNovelName2Index, 1);
            stream1.Write<string, List<int>>(this.mapNovelAuthor2Index, 2);
            stream1.Write<string, List<int>>(this.mapNovelType2Index, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the four members back in the same tag order as WriteTo, so renumbering one
            // side alone would pair data with the wrong member.
            this.vecYiyaNovelInfo = _is.Read<YiyaNovelInfo>(this.vecYiyaNovelInfo, 0, false);
            this.mapNovelName2Index = _is.Read<string, List<int>>(this.mapNovelName2Index, 1, false);
            this.mapNovelAuthor2Index = _is.Read<string, List<int>>(this.mapNovelAuthor2Index, 2, false);
            this.mapNovelType2Index = _is.Read<string, List<int>>(this.mapNovelType2Index, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer1 = new ProtocolDisplayer(_os, _level);
            // Display follows tag order, with one call per member.
            displayer1.Display<YiyaNovelInfo>(this.vecYiyaNovelInfo, l.ej(1628079908));
            displayer1.Display<string, List<int>>(this.mapNovelName2Index, l.ej(1628079885));
            displayer1.Display<string, List<int>>(this.mapNovelAuthor2Index, l.ej(1628080116));
            displayer1.Display<string, List<int>>(this.mapNovelType2Index, l.ej(1628080089));
        }
    }
}
