/*
 * Plain holder with no protocol methods that pairs a Page with the name of the view to show after
 * success.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 成功操作信息
	/// </summary>
    public class Success
    {
		public Page page
		{
			get { return _page; }
			set { _page = value; }
		}
		private Page _page;

		/// <summary>
		/// 当操作成功后的页面
		/// </summary>
		public string view
		{
			get { return _view; }
			set { _view = value; }
		}
		private string _view;
    }
}
