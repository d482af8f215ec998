namespace LANBENOR.Model
{
    /// <summary>
    /// 一类消息提醒的开关：Name 为类别，IsChecked 为是否弹出提醒
    /// </summary>
    public class MessageSettinDto
    {
        public string Name { get; set; }

        public bool IsChecked { get; set; }
    }
}
