/*
 * A small fixed-size window lists overlay candidates by SecCode and reports a double-clicked
 * choice through OverlaySelected. UpdateData can be called again at any time to reuse the same
 * window for another security: it resets the title from the quote and swaps in the new list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 叠加证券的选择窗：标题为当前证券，列出可叠加的证券；选中一只时发 OverlaySelected
    /// </summary>
    public class OverlayStockWindow : AIWindow
    {
        private readonly ListBox _list = new ListBox { DisplayMemberPath = nameof(MQuote.SecCode) };

        public OverlayStockWindow()
        {
            Width = 240;
            Height = 300;
            ShowInTaskbar = false;
            Content = _list;
            _list.MouseDoubleClick += (s, e) =>
            {
                // Only an MQuote selection raises the event; no selection, or an item of another
                // type, raises nothing.
                if (_list.SelectedItem is MQuote quote)
                    OverlaySelected?.Invoke(quote);
            };
        }

        /// <summary>选中了要叠加的证券</summary>
        public event System.Action<MQuote> OverlaySelected;

        /// <summary>换成另一只证券及其叠加菜单</summary>
        public void UpdateData(SecQuote quote, List<MQuote> menu)
        {
            // A null quote leaves the title empty.
            Title = quote == null ? string.Empty : string.Format("{0} 叠加", quote.sSecName);
            // A null menu becomes an empty list, so the previous entries are cleared rather than
            // kept.
            _list.ItemsSource = menu ?? new List<MQuote>();
        }
    }
}
