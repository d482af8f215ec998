/*
 * Packs a match record into a protocol struct: a name, the user's answers, a product evaluation
 * and an integer result. WriteTo encodes them under indexes 0 to 3, and ReadFrom decodes them with
 * the same indexes. Display prints each under a label from l.ej.
 */
using LANBENOR.Core.Protocol;
using System.Runtime.CompilerServices;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RiskMatchResult : ProtocolStruct
	{
		private string matchName;

		private string userAnswers;

		private string productEval;

		private int matchResult;

		public string sMatchName
		{
			get
			{
				return this.matchName;
			}
			set
			{
				this.matchName = value;
			}
		}

		public string sUserAnswers
		{
			get
			{
				return this.userAnswers;
			}
			set
			{
				this.userAnswers = value;
			}
		}

		public string sProductEval
		{
			get
			{
				return this.productEval;
			}
			set
			{
				this.productEval = value;
			}
		}

		public int iMatchResult
		{
			get
			{
				return this.matchResult;
			}
			set
			{
				this.matchResult = value;
			}
		}

		public RiskMatchResult()
		{
			// The three strings start empty, and iMatchResult keeps its default of 0.
			this.matchName = string.Empty;
			this.userAnswers = string.Empty;
			this.productEval = string.Empty;
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			// The strings take indexes 0 to 2 and the int takes 3. ReadFrom repeats exactly this
			// layout with false as its last argument.
			protocolEncodeStream.Write(this.sMatchName, 0);
			protocolEncodeStream.Write(this.sUserAnswers, 1);
			protocolEncodeStream.Write(this.sProductEval, 2);
			protocolEncodeStream.Write(this.iMatchResult, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sMatchName = _is.Read(this.sMatchName, 0, false);
			this.sUserAnswers = _is.Read(this.sUserAnswers, 1, false);
			this.sProductEval = _is.Read(this.sProductEval, 2, false);
			this.iMatchResult = _is.Read(this.iMatchResult, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			// Display follows the WriteTo order, so the printed output lists the fields as they
			// are encoded.
			protocolDisplayer.Display(this.sMatchName, l.ej(1628121188));
			protocolDisplayer.Display(this.sUserAnswers, l.ej(1628121171));
			protocolDisplayer.Display(this.sProductEval, l.ej(1628121152));
			protocolDisplayer.Display(this.iMatchResult, l.ej(1628059091));
		}
	}
}
