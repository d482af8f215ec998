using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 返回用户评测结果
	/// </summary>
	public sealed class GetUserEvalResultRsp : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:风险承受度数字</para>
		/// </summary>		
		private int _iRiskType = 0;
		/// <summary>
		/// <para>注释:风险类型字符串，P1，稳健型投资者</para>
		/// </summary>		
		private string _sRiskType = "";
		/// <summary>
		/// <para>注释:风险描述</para>
		/// </summary>		
		private string _sRiskDesc = "";
		/// <summary>
		/// <para>注释:风险承受能力，本金安全，R1，低风险</para>
		/// </summary>		
		private string _sRiskTolerance = "";
		/// <summary>
		/// <para>注释:风险揭示文件URL</para>
		/// </summary>		
		private string _sContractUrl = "";
		/// <summary>
		/// <para>注释:答案</para>
		/// </summary>		
		private string _sRiskAnswer = "";
		/// <summary>
		/// <para>注释:测评题目文案，有前端控制显示哪个，如果等于“综合得分：”，则显示“总得分：” + 得分 + “( 评定为” + sRiskTolerance + ")”;如果等于“推荐风险类型：”，则显示”“推荐风险类型：”+ sRiskTolerance;如果等于“投资资金比例原则上不超过家庭可投资资产的：”，则显示”“投资资金比例原则上不超过家庭可投资资产的：”+ 百分比（根据sRiskType检索）;否则如果sRiskType=99，则显示“适合本人风险承受能力的理财产品风险等级”，如果sRisk只不等于99的话直接显示sRisk。</para>
		/// </summary>		
		private List<string> _vShowText;
		/// <summary>
		/// <para>注释:问题和选项的映射表，key是问题标号(Num），value是问题list。是问题选项，如果sRiskType不为空，则explore=Num+sRiskType。SceneManager.showQuestionOptionSub(DZBQuestionDto dto,boolean explore,int ...formResult)</para>
		/// </summary>		
		private Dictionary<int, List<string>> _mQuestion;
		/// <summary>
		/// <para>注释:协议签署关键数据</para>
		/// </summary>		
		private UserAuthInfo _stAuth;
	
		public GetUserEvalResultRsp() 
		{
		}
		
		/// <summary>
		/// <para>注释:风险承受度数字</para>
		/// </summary>
		public int iRiskType
		{
			get { return _iRiskType; }
			set { _iRiskType = value; }
		}
		/// <summary>
		/// <para>注释:风险类型字符串，P1，稳健型投资者</para>
		/// </summary>
		public string sRiskType
		{
			get { return _sRiskType; }
			set { _sRiskType = value; }
		}
		/// <summary>
		/// <para>注释:风险描述</para>
		/// </summary>
		public string sRiskDesc
		{
			get { return _sRiskDesc; }
			set { _sRiskDesc = value; }
		}
		/// <summary>
		/// <para>注释:风险承受能力，本金安全，R1，低风险</para>
		/// </summary>
		public string sRiskTolerance
		{
			get { return _sRiskTolerance; }
			set { _sRiskTolerance = value; }
		}
		/// <summary>
		/// <para>注释:风险揭示文件URL</para>
		/// </summary>
		public string sContractUrl
		{
			get { return _sContractUrl; }
			set { _sContractUrl = value; }
		}
		/// <summary>
		/// <para>注释:答案</para>
		/// </summary>
		public string sRiskAnswer
		{
			get { return _sRiskAnswer; }
			set { _sRiskAnswer = value; }
		}
		/// <summary>
		/// <para>注释:测评题目文案，有前端控制显示哪个，如果等于“综合得分：”，则显示“总得分：” + 得分 + “( 评定为” + sRiskTolerance + ")”;如果等于“推荐风险类型：”，则显示”“推荐风险类型：”+ sRiskTolerance;如果等于“投资资金比例原则上不超过家庭可投资资产的：”，则显示”“投资资金比例原则上不超过家庭可投资资产的：”+ 百分比（根据sRiskType检索）;否则如果sRiskType=99，则显示“适合本人风险承受能力的理财产品风险等级”，如果sRisk只不等于99的话直接显示sRisk。</para>
		/// </summary>
		public List<string> vShowText
		{
			get { return _vShowText; }
			set { _vShowText = value; }
		}
		/// <summary>
		/// <para>注释:问题和选项的映射表，key是问题标号(Num），value是问题list。是问题选项，如果sRiskType不为空，则explore=Num+sRiskType。SceneManager.showQuestionOptionSub(DZBQuestionDto dto,boolean explore,int ...formResult)</para>
		/// </summary>
		public Dictionary<int, List<string>> mQuestion
		{
			get { return _mQuestion; }
			set { _mQuestion = value; }
		}
		/// <summary>
		/// <para>注释:协议签署关键数据</para>
		/// </summary>
		public UserAuthInfo stAuth
		{
			get { return _stAuth; }
			set { _stAuth = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Nine fields use tags 0 to 8 in declaration order. The list, map and auth struct may
			// be null and are handed to the stream as they are.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_iRiskType, 0);;
			_os.Write(_sRiskType, 1);;
			_os.Write(_sRiskDesc, 2);;
			_os.Write(_sRiskTolerance, 3);;
			_os.Write(_sContractUrl, 4);;
			_os.Write(_sRiskAnswer, 5);;
			// Each entry is a label key. The client picks what to show by matching the exact label
			// text, so changing the wording breaks that matching.
			_os.Write(_vShowText, 6);
			// Keys are question numbers and values are the option texts for that question.
			_os.Write(_mQuestion, 7);
			_os.Write(_stAuth, 8);
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The numeric risk type at tag 0 and the string risk type at tag 1 travel separately,
			// so nothing keeps them consistent.
			_iRiskType = _is.Read(_iRiskType, 0 , false);;
			_sRiskType = _is.Read(_sRiskType, 1 , false);;
			_sRiskDesc = _is.Read(_sRiskDesc, 2 , false);;
			_sRiskTolerance = _is.Read(_sRiskTolerance, 3 , false);;
			_sContractUrl = _is.Read(_sContractUrl, 4 , false);;
			_sRiskAnswer = _is.Read(_sRiskAnswer, 5 , false);;
			// Collections read as optional stay at their current value when absent, which is null
			// on a fresh object.
			_vShowText = _is.Read(_vShowText, 6 , false);
			_mQuestion = _is.Read(_mQuestion, 7 , false);
			// The auth struct is read through the generic overload, and an absent tag leaves it to
			// the stream's default.
			_stAuth = _is.Read<UserAuthInfo>(8 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iRiskType, "iRiskType");
			_ds.Display(_sRiskType, "sRiskType");
			_ds.Display(_sRiskDesc, "sRiskDesc");
			_ds.Display(_sRiskTolerance, "sRiskTolerance");
			_ds.Display(_sContractUrl, "sContractUrl");
			_ds.Display(_sRiskAnswer, "sRiskAnswer");
			_ds.Display(_vShowText, "vShowText");
			_ds.Display(_mQuestion, "mQuestion");
			_ds.Display<UserAuthInfo>(_stAuth, "stAuth");
		}

	}
}
