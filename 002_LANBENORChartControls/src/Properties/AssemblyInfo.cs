using System.Windows;

// 主题字典（Themes/Generic.xaml）在本程序集中
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
