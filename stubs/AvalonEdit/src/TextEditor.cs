// Stand-in for AvalonEdit's TextEditor (ICSharpCode.AvalonEdit, not served): a TextBox-based editor keeping its
// TextDocument and the TextBox in step, with file load/save, caret offset and mouse-hover events.
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : ContentControl
    {
        private readonly DispatcherTimer _hoverTimer;
        private bool _syncing;
        private bool _hovering;

        public TextEditor()
        {
            Document = new TextDocument();
            TextArea = new TextArea(Document);
            Content = TextArea;
            Document.TextChanged += Document_TextChanged;
            TextArea.TextView.TextChanged += TextView_TextChanged;
            _hoverTimer = new DispatcherTimer { Interval = SystemParameters.MouseHoverTime };
            _hoverTimer.Tick += HoverTimer_Tick;
        }

        public TextArea TextArea { get; }

        public TextDocument Document { get; }

        public string Text
        {
            get { return Document.Text; }
            set { Document.Text = value; }
        }

        public bool IsReadOnly
        {
            get { return TextArea.TextView.IsReadOnly; }
            set { TextArea.TextView.IsReadOnly = value; }
        }

        public int CaretOffset
        {
            get { return TextArea.TextView.CaretIndex; }
            set { TextArea.TextView.CaretIndex = value; }
        }

        public event EventHandler TextChanged;

        public event MouseEventHandler MouseHover;

        public event MouseEventHandler MouseHoverStopped;

        public void Clear() => Text = string.Empty;

        public void Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                Load(stream);
        }

        public void Load(Stream stream)
        {
            // This stub only sets Text; AvalonEdit's Load also records the detected encoding in
            // its Encoding property and clears IsModified.
            using (var reader = new StreamReader(stream, Encoding.UTF8, true))
                Text = reader.ReadToEnd();
        }

        public void Save(string fileName)
        {
            using (var stream = File.Create(fileName))
                Save(stream);
        }

        public void Save(Stream stream)
        {
            var writer = new StreamWriter(stream, new UTF8Encoding(false));
            writer.Write(Text);
            writer.Flush();
        }

        private void Document_TextChanged(object sender, EventArgs e)
        {
            if (!_syncing)
            {
                _syncing = true;
                int caret = TextArea.TextView.CaretIndex;
                TextArea.TextView.Text = Document.Text;
                TextArea.TextView.CaretIndex = Math.Min(caret, Document.TextLength);
                _syncing = false;
            }
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        private void TextView_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_syncing)
                return;
            _syncing = true;
            Document.Text = TextArea.TextView.Text;
            _syncing = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Any mouse move ends a hover and restarts the wait, and the hover events are plain
            // CLR events; in AvalonEdit they are routed events, and a hover lasts through small
            // moves within the system hover size.
            StopHover(e);
            _hoverTimer.Start();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            StopHover(e);
        }

        private void HoverTimer_Tick(object sender, EventArgs e)
        {
            _hoverTimer.Stop();
            _hovering = true;
            MouseHover?.Invoke(this, new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount) { RoutedEvent = Mouse.MouseMoveEvent });
        }

        private void StopHover(MouseEventArgs e)
        {
            _hoverTimer.Stop();
            if (!_hovering)
                return;
            _hovering = false;
            MouseHoverStopped?.Invoke(this, e);
        }
    }
}
