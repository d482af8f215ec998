/*
 * Shows an exception's full ToString text, which includes the stack trace and inner exceptions, in
 * a read-only wrapping text box titled with the exception's type name.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App
{
    /// <summary>
    /// 未处理异常窗口：显示异常信息
    /// </summary>
    public class ExceptionWindow : Window
    {
        public ExceptionWindow(Exception exception)
        {
            // A null exception throws NullReferenceException here.
            Title = exception.GetType().Name;
            Width = 600;
            Height = 400;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = new TextBox
            {
                Text = exception.ToString(),
                IsReadOnly = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
        }
    }
}
