/*
 * Provides an AvalonEdit-based code editor control for strategy scripts, with syntax highlighting,
 * brace folding, keyword completion, hover tooltips and optional uppercasing. A static constructor
 * loads an embedded XSHD definition once. It adds catalog function names to the "KeyWord" group
 * and builds a shared completion list, which every instance uses for its completion window and
 * tooltips. Each instance wires its text, hover and key events in its constructor, installs a
 * folding manager, and runs a one-second timer that recomputes foldings only when a flag has been
 * raised. Setting FileName loads or clears the document, and Ctrl+S writes it back to that path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using System.Reflection;
using System.Text;
using LANBENOR.Utility;
using LANBENOR.ControlsLibrary;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;



namespace LANBENOR.Modules.QuantPlatform
{
    public partial class StrategyEditor : UserControl
    {
        /// <summary>
        /// Dependency properties backing the public wrappers; only FileName has a change callback,
        /// which loads or clears the editor content.
        /// </summary>
        public static readonly DependencyProperty IsModifedProperty = DependencyProperty.Register("IsModifed", typeof(bool), typeof(StrategyEditor), new PropertyMetadata(false));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(StrategyEditor), new PropertyMetadata(false));
        public static readonly DependencyProperty AutoUpperProperty = DependencyProperty.Register("AutoUpper", typeof(bool), typeof(StrategyEditor), new PropertyMetadata(false));
        public static readonly DependencyProperty FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(StrategyEditor), new PropertyMetadata(string.Empty, FileName_Changed));
        #region Static Fields

        /// <summary>
        /// Guard so the highlighting definition and completion list are built once per process even
        /// if Initialize were reached again.
        /// </summary>
        private static bool s_isInitialize = false;
        /// <summary>
        /// Shared by all editor instances; filled only by Initialize and read by the completion
        /// window and the hover tooltip lookup.
        /// </summary>
        private static readonly List<StrategyCompletionData> _completionDatas;
        #endregion

        #region Static Properties
        private static IHighlightingDefinition _highDefinition;
        /// <summary>
        /// Shared current-line highlight brush and one-pixel pen, applied to every instance's text
        /// view in the constructor.
        /// </summary>
        private static readonly Brush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFc5c5c5"));
        private static readonly Pen pen = new Pen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFc5c5c5")), 1);
        #endregion

        #region Static Ctor
        static StrategyEditor()
        {
            _completionDatas = new List<StrategyCompletionData>();

            // Runs before any instance exists, so _highDefinition and _completionDatas are ready
            // when the first editor is constructed.
            Initialize();
        }

        #endregion

        #region Private Fields

        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Ticks every second once started; it checks FoldingsNeedUpdate rather than recomputing
        /// foldings on every change.
        /// </summary>
        private readonly DispatcherTimer _foldingUpdateTimer = new DispatcherTimer();
        private AbstractFoldingStrategy _foldingStrategy;
        private FoldingManager _foldingManager;
        private CompletionWindow _completionWindow;

        #endregion

        #region Ctor

        public StrategyEditor()
        {
            InitializeComponent();
            TextEditor.TextArea.TextEntering += MTextEditor_TextEntering;
            TextEditor.TextArea.TextEntered += MTextEditor_TextEntered;
            TextEditor.MouseHover += TextEditor_MouseHover;
            TextEditor.MouseHoverStopped += TextEditor_MouseHoverStopped;
            TextEditor.TextArea.TextView.CurrentLineBackground = brush;
            TextEditor.TextArea.TextView.CurrentLineBorder = pen;
            TextEditor.TextChanged += TextChanged;
            this.PreviewKeyDown += StrategyEditor_PreviewKeyDown;
            _foldingStrategy = new BraceFoldingStrategy();
            // The manager must be installed on the text area before UpdateFoldings can hand it to
            // the brace strategy.
            _foldingManager = FoldingManager.Install(TextEditor.TextArea);
            UpdateFoldings();
            _foldingUpdateTimer.Interval = TimeSpan.FromSeconds(1);
            _foldingUpdateTimer.Tick += _foldingUpdateTimer_Tick;
            _foldingUpdateTimer.Start();
            // Bindings inside the control resolve against the control's own properties.
            this.DataContext = this;
        }
        #endregion

        #region Public Properties
        public bool IsModifed
        {
            get { return (bool)GetValue(IsModifedProperty); }
            set { SetValue(IsModifedProperty, value); }
        }
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public bool AutoUpper
        {
            get { return (bool)GetValue(AutoUpperProperty); }
            set { SetValue(AutoUpperProperty, value); }
        }
        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        private static void FileName_Changed(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            // Forwards the change to the instance, passing null when the new value is null.
            if (depObj is StrategyEditor instance)
            {
                instance.FileName_Changed(e.NewValue?.ToString());

            }
        }

        #endregion

        #region Static Methods
        private static void Initialize()
        {
            if (!s_isInitialize)
            {
                // A missing embedded resource yields a null stream and throws, which fails type
                // initialization, so no editor can be created.
                using (Stream s = Assembly.GetExecutingAssembly().GetResourceStream("Will.Avalon.mHighlighting.xml"))
                {
                    if (s == null)
                        throw new InvalidOperationException("无法找到资源");

                    using (XmlReader reader = new XmlTextReader(s))
                    {
                        XshdSyntaxDefinition xshd = HighlightingLoader.LoadXshd(reader);

                        //提取关键字
                        foreach (XshdElement element in xshd.Elements)
                        {
                            if (element is XshdRuleSet ruleset)
                            {
                                // Each keyword group is handled according to its color reference.
                                // The "KeyWord" group receives every function name from the
                                // catalog so those names highlight, and each name gets a
                                // completion entry whose description is wrapped by
                                // NormalStringExtension. A null catalog result adds nothing. Other
                                // groups contribute their existing words with no description.
                                foreach (XshdKeywords keywords in ruleset.Elements.Where(e => e is XshdKeywords).ToList())
                                {
                                    if (keywords != null)
                                    {
                                        if (keywords.ColorReference.ReferencedElement == "KeyWord")
                                        {
                                            Singleton<StrategyFunctionCatalog>.Instance.GetFunctionInfos()?.Values?.ToList()?.ForEach(e =>
                                            {
                                                keywords.Words.Add(e.Name);
                                                var comment = NormalStringExtension(e.Describiton);
                                                var completionData = new StrategyCompletionData(e.Name, comment);
                                                _completionDatas.Add(completionData);
                                            });
                                        }
                                        else
                                        {
                                            if (keywords != null && keywords.Words != null)
                                            {
                                                foreach (string word in keywords.Words)
                                                {
                                                    var completionData = new StrategyCompletionData(word, null);
                                                    _completionDatas.Add(completionData);
                                                }
                                            }
                                        }

                                    }
                                }

                            }
                        }
                        //加载高亮规则
                        _highDefinition = HighlightingLoader.Load(xshd, HighlightingManager.Instance);

                    }

                }
                // The keyword additions above must happen before HighlightingLoader.Load for them
                // to be highlighted; the resulting definition is then registered under a name and
                // the ".v" extension.
                HighlightingManager.Instance.RegisterHighlighting("maidHighlighting", new[] { ".v" }, _highDefinition);
                s_isInitialize = true;
            }
        }
        #endregion

        #region Private Methods

        private void StrategyEditor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only plain Ctrl+S saves; any other modifier held with Control fails the equality
            // test. The key is marked handled so it goes no further.
            if (e.Key == Key.S && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
            {
                this.Save(this.FileName);
                e.Handled = true;
            }

        }
        #endregion

        #region Public Methods


        #region 编辑器成员
        public string Text
        {

            get { return TextEditor.Text; }
            set
            {
                // Assignments are dropped while the inner editor is read-only; otherwise foldings
                // are recomputed at once instead of waiting for the timer.
                if (TextEditor.IsReadOnly)
                    return;
                TextEditor.Text = value;
                this.UpdateFoldings();
            }
        }

        public void InsertByCarset(string text)
        {
            if (TextEditor.IsReadOnly)
                return;
            // Inserts at the caret after stripping leading '\n' characters only; a leading '\r'
            // stays in the text.
            TextEditor.Document.Insert(TextEditor.CaretOffset, text?.TrimStart('\n'));
            this.UpdateFoldings();
        }
        private void FileName_Changed(string newValue)
        {
            // A null or empty path clears the document; any other value is read from that path by
            // TextEditor.Load.
            if (string.IsNullOrEmpty(newValue))
            {
                TextEditor.Clear();
                return;
            }
            TextEditor.Load(newValue);
        }


        public void Load(Stream stream)
        {
            TextEditor.Load(stream);
        }

        public void Save(string fileName)
        {
            // Returns without writing when IsNull reports the name as missing.
            if (fileName.IsNull())
                return;
            TextEditor.Save(fileName);
        }

        public void Save(Stream stream)
        {
            TextEditor.Save(stream);
        }

        #endregion


        /// <summary>
        /// Set by MTextEditor_KeyDown and cleared by the timer tick after foldings are recomputed.
        /// </summary>
        public bool FoldingsNeedUpdate { get; set; }

        public void UpdateFoldings()
        {
            _foldingStrategy.UpdateFoldings(_foldingManager, TextEditor.Document);
        }

        private void _foldingUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Example: pressing Enter sets the flag, and within about a second the next tick
            // rebuilds foldings once and clears it, however many keys were pressed meanwhile.
            if (FoldingsNeedUpdate)
            {
                this.UpdateFoldings();
                FoldingsNeedUpdate = false;
            }
        }

        private void MTextEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // Checks keys only while no update is pending. The else pairs with the Ctrl test:
            // Ctrl+V or Ctrl+X flags an update, and otherwise Back, Tab, Enter, Space or Delete
            // do.
            if (!FoldingsNeedUpdate)
                if ((Keyboard.Modifiers == ModifierKeys.Control) && (e.Key == Key.V || e.Key == Key.X))
                    FoldingsNeedUpdate = true;
                else
                {
                    if (e.Key == Key.Back || e.Key == Key.Tab || e.Key == Key.Enter || e.Key == Key.Space || e.Key == Key.Delete)
                        FoldingsNeedUpdate = true;
                }

        }

        public void Activate(EventHandler<DataTransferEventArgs> handler)
        {
            // Pairs with Deactivate, which must receive the same handler to detach it. Activation
            // also recomputes foldings at once and restarts the timer that Deactivate stops.
            this.TargetUpdated += handler;
            this.UpdateFoldings();
            _foldingUpdateTimer.Start();
        }

        public void Deactivate(EventHandler<DataTransferEventArgs> handler)
        {
            this.TargetUpdated -= handler;
            _foldingUpdateTimer.Stop();
        }
        private void TextEditor_MouseHoverStopped(object sender, MouseEventArgs e)
        {
            _toolTip.IsOpen = false;
        }

        private void TextEditor_MouseHover(object sender, MouseEventArgs e)
        {
            // Adding the scroll offset maps the mouse point into the scrolled text view before it
            // is turned into a line and column; a null result means the pointer is not over any
            // line.
            TextViewPosition? textViewPosition = TextEditor.TextArea.TextView.GetPositionFloor(e.GetPosition(TextEditor.TextArea.TextView) + TextEditor.TextArea.TextView.ScrollOffset);
            if (textViewPosition != null)
            {
                TextLocation textLocation = textViewPosition.Value.Location;
                // A fresh highlighter re-runs the shared definition over the hovered line to
                // recover its colored sections.
                DocumentHighlighter interpreter = new DocumentHighlighter(TextEditor.Document, _highDefinition);
                DocumentLine documentLine = TextEditor.Document.GetLineByNumber(textLocation.Line);
                HighlightedLine highLightLine = interpreter.HighlightLine(documentLine.LineNumber);

                string highLightKeyWord = string.Empty;

                for (int i = 0; i < highLightLine.Sections.Count; i++)
                {
                    HighlightedSection highLightSection = highLightLine.Sections[i];
                    // Section offsets are absolute in the document, so subtracting the line's
                    // start offset lets them be compared with the column; when several sections
                    // match, the last one wins.
                    if (textLocation.Column >= highLightSection.Offset - documentLine.Offset && textLocation.Column <= highLightSection.Offset + highLightSection.Length - documentLine.Offset)
                    {
                        highLightKeyWord = TextEditor.Document.GetText(highLightSection.Offset, highLightSection.Length);
                    }
                }
                // The tooltip opens only when a highlighted section was found. The word is matched
                // exactly against completion entries, and catalog functions show their description
                // under the word.
                if (!highLightKeyWord.IsNull())
                {
                    var completeData = _completionDatas?.FirstOrDefault(e => e.Text == highLightKeyWord);
                    _toolTip.PlacementTarget = this;// required for property inheritance
                    _toolTip.Content = completeData == null ? highLightKeyWord : highLightKeyWord + Environment.NewLine + completeData.Description?.ToString();
                    _toolTip.IsOpen = true;
                    e.Handled = true;
                }

            }
        }


        private static string NormalStringExtension(string source)
        {
            // Returns empty for missing input; otherwise splits on '\r' and '\n' and wraps each
            // piece at 50 units as measured by LengthEx.
            if (source.IsNull())
                return string.Empty;

            try
            {
                int maxLength = 50;

                StringBuilder sb = new StringBuilder();
                foreach (string str in source.Split('\r', '\n'))
                {
                    int strLength = str.LengthEx();
                    if (strLength <= maxLength)
                    {
                        sb.AppendLine(str);
                    }
                    else
                    {
                        // Example: a 120-unit piece gives count 120/50+1 = 3, producing chunks
                        // (0,50), (50,50) and (100,20), with the last chunk taking the remainder.
                        int count = strLength / maxLength + 1;
                        for (int j = 0; j < count; j++)
                        {
                            sb.AppendLine(str.SubstringEx(j * maxLength, j == count - 1 ? strLength - j * maxLength : maxLength));
                        }
                    }
                }
                return sb.ToString();
            }
            catch
            {
                // Any exception during wrapping returns the description unchanged.
                return source;
            }
        }

        private void MTextEditor_TextEntering(object sender, TextCompositionEventArgs e)
        {
            if (TextEditor.IsReadOnly)
                return;
            // While the completion window is open, typing a character that is not a letter or
            // digit, such as '(' or a space, first inserts the selected item.
            if (e.Text.Length > 0 && _completionWindow != null)
            {
                if (!char.IsLetterOrDigit(e.Text[0]))
                {
                    _completionWindow.CompletionList.RequestInsertion(e);
                }
            }
        }

        /// <summary>
        /// 文件编辑事件
        /// </summary>
        private void MTextEditor_TextEntered(object sender, TextCompositionEventArgs e)
        {
            if (TextEditor.IsReadOnly)
                return;
            //自动代码提示
            List<StrategyCompletionData> data = _completionDatas.Where(item => { return item.Text.ToLower().IndexOf(e.Text.ToLower()) != -1; }).ToList();
            // Entries are matched by a case-insensitive substring test against only the text just
            // typed, so typing "a" lists every entry containing "a". A window opens only if none
            // is open. The Closed handler resets the field so that a later keystroke can open a
            // new one.
            if (data.Count > 0 && _completionWindow == null)
            {
                _completionWindow = new CompletionWindow(TextEditor.TextArea);
                IList<ICompletionData> completes = _completionWindow.CompletionList.CompletionData;
                for (int i = 0; i < data.Count; i++)
                {
                    completes.Add(data[i]);
                }
                _completionWindow.Show();
                _completionWindow.Closed += delegate { _completionWindow = null; };
            }
            //在没有匹配的情况下,关闭自动提示
            if (_completionWindow != null && (!_completionWindow.CompletionList.ListBox.HasItems)) _completionWindow.Close();
            // When a newline is entered, the previous line is the one just finished.
            if (e.Text == "\n")
            {
                var prevLine = TextEditor.Document.GetLineByOffset(TextEditor.CaretOffset)?.PreviousLine;
                if (prevLine != null)
                {
                    // Clamping to zero keeps GetText in range for an empty line at the document
                    // start. If the line ends with "{", a closing brace is inserted on a following
                    // line at the caret and foldings are refreshed.
                    var endOffset = prevLine.EndOffset - 1;
                    if (endOffset < 0)
                        endOffset = 0;
                    if (TextEditor.Document.GetText(endOffset, 1) == "{")
                    {
                        TextEditor.Document.Insert(TextEditor.CaretOffset, "\r\n}");
                        UpdateFoldings();
                    }
                    else
                    {
                        // Clamped at zero so short lines do not give a negative offset to GetText.
                        var startOffset = prevLine.EndOffset - 6;
                        if (startOffset < 0)
                            startOffset = 0;
                        if (TextEditor.Document.GetText(startOffset, 6) == "if else")
                        {
                            TextEditor.CaretOffset = TextEditor.CaretOffset - 4;
                            UpdateFoldings();
                        }
                    }
                }
            }
        }

        private void CodeUpper()
        {
            // Walks every line from the first, re-highlighting each one and uppercasing in place
            // the sections colored "FontColor8".
            DocumentHighlighter interpreter = new DocumentHighlighter(TextEditor.Document, _highDefinition);
            DocumentLine currentLine = TextEditor.Document.GetLineByNumber(1);
            while (currentLine != null)
            {
                HighlightedLine highLightLine = interpreter.HighlightLine(currentLine.LineNumber);
                string txt = string.Empty;
                for (int i = 0; i < highLightLine.Sections.Count; i++)
                {
                    var s = highLightLine.Sections[i];
                    if (s.Color.Name == "FontColor8")
                    {
                        txt = TextEditor.Document.GetText(s.Offset, s.Length);
                        // Only text that differs from its uppercase form is replaced, so a pass
                        // over text that is already uppercase leaves the document unchanged.
                        if (!txt.Equals(txt.ToUpper()))
                        {
                            TextEditor.Document.Replace(s.Offset, s.Length, txt.ToUpper(), OffsetChangeMappingType.RemoveAndInsert);
                        }
                    }
                }
                currentLine = currentLine.NextLine;
            }
        }

        #endregion

        private void TextChanged(object sender, EventArgs e)
        {
            // When AutoUpper is on, every text change rescans the whole document.
            if (AutoUpper)
                CodeUpper();
        }
    }
}
