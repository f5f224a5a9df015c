/*
 * Splits a collection into fixed-size pages for a WPF list and shows a page counter with first,
 * previous, next and last buttons. Replacing ItemsSource or changing ItemsPerPage jumps back to
 * the first page. Every move goes through GoToPage, which clamps the requested index, rebuilds
 * PagedItems and updates the counter.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// Splits ItemsSource into pages of ItemsPerPage items; the list binds to PagedItems, the items
    /// of the current page. First, previous, next and last buttons move between pages.
    /// </summary>
    public class DataPager : UserControl
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(ObservableCollection<object>), typeof(DataPager),
                new PropertyMetadata(null, (d, e) => ((DataPager)d).GoToPage(0)));

        public static readonly DependencyProperty ItemsPerPageProperty =
            DependencyProperty.Register("ItemsPerPage", typeof(int), typeof(DataPager),
                new PropertyMetadata(10, (d, e) => ((DataPager)d).GoToPage(0)));

        /// <summary>
        /// The key stays private so only GoToPage can set PagedItems. Other code reads it through
        /// PagedItemsProperty.
        /// </summary>
        private static readonly DependencyPropertyKey PagedItemsPropertyKey =
            DependencyProperty.RegisterReadOnly("PagedItems", typeof(ObservableCollection<object>), typeof(DataPager), new PropertyMetadata(null));

        public static readonly DependencyProperty PagedItemsProperty = PagedItemsPropertyKey.DependencyProperty;

        private readonly TextBlock mPageText = new TextBlock { Margin = new Thickness(4, 2, 4, 2), VerticalAlignment = VerticalAlignment.Center };
        /// <summary>
        /// This index is zero-based, and GoToPage always keeps it between 0 and PageCount - 1.
        /// </summary>
        private int mPageIndex;

        public DataPager()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(NewButton("|<", () => GoToPage(0)));
            // On the first or last page the buttons ask for an index out of range, and GoToPage
            // clamps it. For example, "<" on page 0 stays on page 0.
            panel.Children.Add(NewButton("<", () => GoToPage(mPageIndex - 1)));
            panel.Children.Add(mPageText);
            panel.Children.Add(NewButton(">", () => GoToPage(mPageIndex + 1)));
            panel.Children.Add(NewButton(">|", () => GoToPage(PageCount - 1)));
            Content = panel;
            // Before any source is set, this gives an empty PagedItems and the text "1 / 1".
            GoToPage(0);
        }

        /// <summary>All items; setting it shows the first page.</summary>
        public ObservableCollection<object> ItemsSource
        {
            get { return (ObservableCollection<object>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>Page size (10 until set); setting it shows the first page.</summary>
        public int ItemsPerPage
        {
            get { return (int)GetValue(ItemsPerPageProperty); }
            set { SetValue(ItemsPerPageProperty, value); }
        }

        /// <summary>The items of the current page.</summary>
        public ObservableCollection<object> PagedItems
        {
            get { return (ObservableCollection<object>)GetValue(PagedItemsProperty); }
        }

        private int PageCount
        {
            get
            {
                int count = ItemsSource == null ? 0 : ItemsSource.Count;
                // This is ceiling division with the divisor kept at least 1, and the result is
                // never below 1. For example, 25 items at 10 per page gives (25 + 9) / 10 = 3
                // pages, and 0 items gives 1 page.
                return Math.Max(1, (count + ItemsPerPage - 1) / Math.Max(1, ItemsPerPage));
            }
        }

        private Button NewButton(string content, Action click)
        {
            Button button = new Button { Content = content, MinWidth = 24, Margin = new Thickness(1) };
            button.Click += (sender, e) => click();
            return button;
        }

        private void GoToPage(int pageIndex)
        {
            // For example, with PageCount 3 a request for 5 becomes 2, and -1 becomes 0.
            mPageIndex = Math.Max(0, Math.Min(pageIndex, PageCount - 1));
            int size = Math.Max(1, ItemsPerPage);
            // A new collection is assigned on every move. Page index 2 with size 10 takes items 20
            // to 29, and the last page may hold fewer.
            SetValue(PagedItemsPropertyKey, ItemsSource == null ? new ObservableCollection<object>()
                : new ObservableCollection<object>(ItemsSource.Skip(mPageIndex * size).Take(size)));
            mPageText.Text = string.Format("{0} / {1}", mPageIndex + 1, PageCount);
        }
    }
}
