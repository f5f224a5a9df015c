/*
 * Extends the WPF ListView with a pager that does not page the data itself: it asks its owner for
 * each page through a bubbling ListViewPageChanged event. The event carries the page index, page
 * size and sort settings, and the owner is expected to supply the rows and RecordCount.
 * OnApplyTemplate wires the pager's template parts when IsPagingAllowed is true. Selections are
 * kept per page in listviewPageInfoList so a drag can carry items chosen on several pages. The
 * control also offers a chunk selector for enrolled templates, drag of selected items as a typed
 * List<T>, and alternating row colours under a GridView. Helper event-argument classes and a
 * DataGrid template column follow the control.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.Reflection;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

#endregion USING DIRECTIVES

namespace JALREVEX.Common.CustomControls
{
    #region CLASSES
    /// <summary>
    /// ListView with an optional pager whose controls come from named parts of its template, plus
    /// multi-page drag support.
    /// </summary>
    public class CustomListView : ListView
    {
        #region VARIABLES

        /// <summary>
        /// Match timeout for the page-index regex in IsValidControl.
        /// </summary>
        private static readonly TimeSpan OneHundredMilliseconds = new TimeSpan(0, 0, 0, 0, 100);
        /// <summary>
        /// Stored selections, one entry per visited page, keyed by page index.
        /// GetListviewSelectedItems writes it and GetAllPageWiseSelectedItems reads it. It is
        /// replaced with an empty collection whenever page boundaries or ordering change: on page
        /// size change, on re-sort, and when RecordCount pushes the current page past the end.
        /// </summary>
        private ObservableCollection<ListviewPageInfo> listviewPageInfoList = new ObservableCollection<ListviewPageInfo>();
        /// <summary>
        /// Pager parts are filled by InitializePageControls. They stay null until a template is
        /// applied with IsPagingAllowed true, which is why the static callbacks test them for null
        /// first.
        /// </summary>
        private Button btn_FirstPage;
        private Button btn_PreviousPage;
        private TextBox txt_PageIndex;
        private ComboBox cmb_PageSize;
        private ComboBox cmb_Chunk;
        private Label lbl_TotalPages;
        private Button btn_NextPage;
        private Button btn_LastPage;
        /// <summary>
        /// One-based index of the page last requested through BindPageInfo. It starts at 1 and is
        /// the key under which the current selection is saved.
        /// </summary>
        public uint CurrentPageIndex;
        /// <summary>
        /// Sort column set by RefreshPageToSort. It may hold a dotted "prefix.name" form that
        /// BindPageInfo splits, and it stays null until the first sort.
        /// </summary>
        private string SortColumnName;
        private bool SortColumnDirection;
        /// <summary>
        /// Set to true just before DoDragDrop starts. listView_PreviewMouseMove returns early while
        /// it is false.
        /// </summary>
        private bool DragStarted;

        #endregion VARIABLES

        #region STRUCTS

        /// <summary>
        /// [string value and id value] chunk structure class
        /// </summary>
        struct StringInt
        {
            public string Value { get; set; }
            public int ID { get; set; }
        }

        #endregion STRUCTS

        #region PROPERTIES

        /// <summary>
        /// Previously selected page index.
        /// </summary>
        public uint PreviousPageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether select all is enabled for dragging items.
        /// </summary>
        public bool IsSelectAllEnabled { get; set; }

        internal string IsInvalidPage
        {
            // Text shown by ShowValidation when the typed page is outside 1..total pages; the
            // registered default is "Invalid page".
            get { return (string)GetValue(InvalidPageProperty); }
            set { SetValue(InvalidPageProperty, value); }
        }

        internal string IsNumericMsg
        {
            // Text shown by ShowValidation when the page box holds anything other than digits; the
            // registered default is "Enter numeric value".
            get { return (string)GetValue(IsNumericProperty); }
            set { SetValue(IsNumericProperty, value); }
        }

        #endregion PROPERTIES

        /// <summary>
        /// Event Raised when ever listview paging control raise a event related to paging.
        /// </summary>
        public event ListViewPageChangedEventHandler ListViewPageChanged
        {
            // Backed by a bubbling routed event, so a handler on any ancestor element also
            // receives page requests from this list.
            add { AddHandler(ListViewPageChangedEvent, value); }
            remove { RemoveHandler(ListViewPageChangedEvent, value); }
        }

        /// <summary>
        /// Event Raised when ever listview paging control raise a event related to enrollment template count change.
        /// </summary>
        internal event ChunkCountChangedEventHandler ChunkCountChanged
        {
            add { AddHandler(ChunkNumberChangedEvent, value); }
            remove { RemoveHandler(ChunkNumberChangedEvent, value); }
        }

        #region ROUTED EVENTS

        /// <summary>
        /// Routed event raised when the page changes.
        /// </summary>
        public static readonly RoutedEvent ListViewPageChangedEvent = EventManager.RegisterRoutedEvent("ListViewPageChanged", RoutingStrategy.Bubble, typeof(ListViewPageChangedEventHandler), typeof(CustomListView));

        /// <summary>
        /// Routed event raised when the selected chunk changes.
        /// </summary>
        internal static readonly RoutedEvent ChunkNumberChangedEvent = EventManager.RegisterRoutedEvent("ChunkNumberChanged", RoutingStrategy.Bubble, typeof(ChunkCountChangedEventHandler), typeof(CustomListView));

        #endregion ROUTED EVENTS

        #region DEPENDENCY PROPERTIES

        /// <summary>
        /// Dependecy property to switch on/off paging in CustomListView
        /// </summary>
        public static readonly DependencyProperty PagingProperty = DependencyProperty.RegisterAttached("IsPagingAllowed", typeof(bool), typeof(CustomListView), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Dependency property on which paging control depends upon.it word as total record count.
        /// </summary>
        public static DependencyProperty RecordCountProperty = DependencyProperty.RegisterAttached("RecordCount", typeof(double), typeof(CustomListView), new PropertyMetadata(1.0, new PropertyChangedCallback(OnRecordCountChanged)));

        /// <summary>
        /// Dependency property to switch on/off paging controls
        /// </summary>
        public static DependencyProperty PageNavigationProperty = DependencyProperty.RegisterAttached("IsNavigationEnabled", typeof(bool), typeof(CustomListView), new PropertyMetadata(true, new PropertyChangedCallback(OnPageNavigationPropertyChanged)));

        /// <summary>
        /// Page size selected when the pager is set up. If the page-size combo box has no item with
        /// this value, InitializePageControls inserts one.
        /// </summary>
        public static readonly DependencyProperty DefaultPageSizeProperty = DependencyProperty.RegisterAttached("DefaultPageSize", typeof(uint), typeof(CustomListView), new FrameworkPropertyMetadata((uint)50));

        internal static readonly DependencyProperty InvalidPageProperty = DependencyProperty.RegisterAttached("IsInvalidPage", typeof(string), typeof(CustomListView), new FrameworkPropertyMetadata("Invalid page"));

        internal static readonly DependencyProperty IsNumericProperty = DependencyProperty.RegisterAttached("IsNumericMsg", typeof(string), typeof(CustomListView), new FrameworkPropertyMetadata("Enter numeric value"));

        /// <summary>
        /// Dependency property to switch on/off chunk navigationin paging control.
        /// </summary>
        internal static readonly DependencyProperty ChunkNevigationProperty = DependencyProperty.RegisterAttached("IsChunkNevigationAllowed", typeof(bool), typeof(CustomListView), new FrameworkPropertyMetadata(false));

        /// <summary>
        ///  Dependency property to set chunk size.
        /// </summary>
        internal static DependencyProperty ChunkSizeProperty = DependencyProperty.RegisterAttached("ChunkSize", typeof(int), typeof(CustomListView), new PropertyMetadata(1, new PropertyChangedCallback(OnChunkSizeChanged)));

        /// <summary>
        /// Dependency property to set enrolled template count.
        /// </summary>
        internal static DependencyProperty EnrolledTemplatesProperty = DependencyProperty.RegisterAttached("EnrolledTemplates", typeof(int), typeof(CustomListView), new PropertyMetadata(1));

        /// <summary>
        /// Dependency property to set selected chunk.
        /// </summary>
        internal static DependencyProperty SelectedChunkProperty = DependencyProperty.RegisterAttached("SelectedChunk", typeof(int), typeof(CustomListView), new PropertyMetadata(1));

        #endregion DEPENDENCY PROPERTIES

        #region GETTERS SETTERS

        /// <summary>
        /// Getter setter for IsPagingAllowed Dependency prpperty
        /// </summary>
        public bool IsPagingAllowed
        {
            get
            {
                return ((bool)GetValue(PagingProperty));
            }
            set
            {
                SetValue(PagingProperty, value);
            }
        }

        /// <summary>
        ///  Getter setter for IsChunkNevigationAllowed Dependency property
        /// </summary>
        internal bool IsChunkNevigationAllowed
        {
            get
            {
                return ((bool)GetValue(ChunkNevigationProperty));
            }
            set
            {
                SetValue(ChunkNevigationProperty, value);
            }
        }

        /// <summary>
        /// Gertter/setter for DefaultPageSize Dependecy property
        /// </summary>
        public uint DefaultPageSize
        {
            get
            {
                return ((uint)GetValue(DefaultPageSizeProperty));
            }
            set
            {
                SetValue(DefaultPageSizeProperty, value);
            }
        }

        /// <summary>
        /// Gertter/setter for recordCount Dependecy property
        /// </summary>
        public double RecordCount
        {
            get
            {
                return ((double)GetValue(RecordCountProperty));
            }
            set
            {
                SetValue(RecordCountProperty, value);
            }
        }

        /// <summary>
        /// Getter Setter for chunkSize Dependency property.
        /// </summary>
        internal int ChunkSize
        {
            get
            {
                return ((int)GetValue(ChunkSizeProperty));
            }
            set
            {
                SetValue(ChunkSizeProperty, value);
            }
        }

        /// <summary>
        /// Getter Setter for enrolledTemplates Dependency property
        /// </summary>
        internal int EnrolledTemplates
        {
            get
            {
                return ((int)GetValue(EnrolledTemplatesProperty));
            }
            set
            {
                SetValue(EnrolledTemplatesProperty, value);
            }
        }

        /// <summary>
        /// Getter setter for selectedChunk Dependency property.
        /// </summary>
        internal int SelectedChunk
        {
            get
            {
                return ((int)GetValue(SelectedChunkProperty));
            }
            set
            {
                SetValue(SelectedChunkProperty, value);
            }
        }

        /// <summary>
        /// Getter setter for PageNavigationProperty Dependecy property
        /// </summary>
        public bool IsNavigationEnabled
        {
            get
            {
                return ((bool)GetValue(PageNavigationProperty));
            }
            set
            {
                SetValue(PageNavigationProperty, value);
            }
        }

        #endregion GETTERS SETTERS

        #region EVENTS

        /// <summary>
        /// Event to indicate recordcount change.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        static void OnRecordCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // cmb_PageSize being non-null means InitializePageControls has run; before that there
            // is no pager to update.
            if (((CustomListView)d).cmb_PageSize != null)
            {
                ((CustomListView)d).lbl_TotalPages.Content = Convert.ToString(((CustomListView)d).GetTotalNoOfPages());
                if ((Convert.ToInt32(((CustomListView)d).txt_PageIndex.Text)) > (Convert.ToInt32(((CustomListView)d).lbl_TotalPages.Content)))
                {
                    ((CustomListView)d).listviewPageInfoList = new ObservableCollection<ListviewPageInfo>();
                    ((CustomListView)d).txt_PageIndex.Text = Convert.ToString(((CustomListView)d).lbl_TotalPages.Content);
                    ((CustomListView)d).CurrentPageIndex = Convert.ToUInt32(((CustomListView)d).txt_PageIndex.Text);
                }
                ((CustomListView)d).Items.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the chunk list from the new ChunkSize and selects the first chunk, but only
        /// when the combo box exists and chunk navigation is allowed. Selecting index 0 goes
        /// through cmb_Chunk_SelectionChanged and so raises ChunkNumberChanged.
        /// </summary>
        static void OnChunkSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (((CustomListView)d).cmb_Chunk != null && ((CustomListView)d).IsChunkNevigationAllowed)
            {
                ((CustomListView)d).cmb_Chunk.ItemsSource = ((CustomListView)d).GetAvailableChunk();
                ((CustomListView)d).cmb_Chunk.Items.Refresh();
                ((CustomListView)d).cmb_Chunk.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Static method to invoke on Paging Navigation property change
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        static void OnPageNavigationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The page controls exist only after the template is applied with paging allowed.
            // Before that, the value is applied when the page controls are set up.
            CustomListView listView = (CustomListView)d;
            if (listView.btn_FirstPage == null)
            {
                return;
            }
            listView.btn_FirstPage.IsEnabled = listView.IsNavigationEnabled;
            listView.btn_LastPage.IsEnabled = listView.IsNavigationEnabled;
            listView.btn_NextPage.IsEnabled = listView.IsNavigationEnabled;
            listView.btn_PreviousPage.IsEnabled = listView.IsNavigationEnabled;
            listView.cmb_PageSize.IsEnabled = listView.IsNavigationEnabled;
            listView.txt_PageIndex.IsEnabled = listView.IsNavigationEnabled;
        }

        #endregion EVENTS

        #region EVENTS HANDLERS

        #region Constructor

        /// <summary>
        /// Constructor of user control class
        /// </summary>
        public CustomListView()
        {
            // Drag state starts cleared, and the two preview mouse handlers below make up the
            // drag-and-drop logic.
            this.DragStarted = false;
            this.IsSelectAllEnabled = false;
            this.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(listview_PreviewMouseLeftButtonDown);
            this.PreviewMouseMove += new MouseEventHandler(listView_PreviewMouseMove);
            // Pages are one-based, so the list starts on page 1.
            this.CurrentPageIndex = 1;
        }

        #endregion Constructor

        /// <summary>
        /// Method to override the OnApply template method and Initializes paging.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The base call must come first so GetTemplateChild can find the pager parts.
            base.OnApplyTemplate();
            if (this.IsPagingAllowed)
            {
                this.InitializePageControls();
            }
        }

        /// <summary>
        /// Method to initialize page controls
        /// </summary>
        private void InitializePageControls()
        {
            // Each part is looked up by name. A missing part is replaced by a detached instance,
            // so the code below can attach handlers without null checks, but that instance is
            // never shown.
            cmb_PageSize = EnforceInstance<ComboBox>("cmbPageSize");
            btn_FirstPage = EnforceInstance<Button>("btnFirstPage");
            btn_PreviousPage = EnforceInstance<Button>("btnPreviousPage");
            txt_PageIndex = EnforceInstance<TextBox>("txtPageIndex");
            lbl_TotalPages = EnforceInstance<Label>("lblTotalPages");
            btn_NextPage = EnforceInstance<Button>("btnNextPage");
            btn_LastPage = EnforceInstance<Button>("btnLastPage");
            cmb_Chunk = EnforceInstance<ComboBox>("cmbChunkSelection");
            // Uses whatever page-size item is selected at this point, since the default-size
            // selection below comes later.
            lbl_TotalPages.Content = Convert.ToString(GetTotalNoOfPages());
            txt_PageIndex.DataContext = "1";

            btn_FirstPage.Click += this.btnFirstPage_Click;
            btn_PreviousPage.Click += this.btnPreviousPage_Click;
            btn_NextPage.Click += this.btnNextPage_Click;
            btn_LastPage.Click += this.btnLastPage_Click;
            // Because this handler is attached before the default page size is selected below,
            // that selection can already raise SelectionChanged and so send a first
            // ListViewPageChanged.
            cmb_PageSize.SelectionChanged += this.cmbPageSize_SelectionChange;
            txt_PageIndex.LostFocus += this.txtPageIndex_LostFocus;
            txt_PageIndex.KeyUp += this.txtPageIndex_KeyUp;
            cmb_Chunk.SelectionChanged += this.cmb_Chunk_SelectionChanged;

            #region  JALREVEX 2.0 Changes
            // Picks DefaultPageSize in the page-size list, assuming the item contents are numbers
            // in ascending order. An equal item is selected. Otherwise a new item is inserted
            // before the first larger one and selected. For items 10, 25 and 100 with a default of
            // 50, the loop passes 10 and 25, then inserts "50" at index 2. A default larger than
            // every item leaves the selection unchanged.
            for (int record = 0; record < cmb_PageSize.Items.Count; record++)
            {
                if (DefaultPageSize != Convert.ToUInt32((cmb_PageSize.Items[record] as ComboBoxItem).Content))
                {
                    if (DefaultPageSize < Convert.ToUInt32((cmb_PageSize.Items[record] as ComboBoxItem).Content))
                    {
                        ComboBoxItem ps = new ComboBoxItem();
                        ps.Content = DefaultPageSize.ToString();
                        cmb_PageSize.Items.Insert(record, ps);
                        cmb_PageSize.SelectedItem = ps;
                        break;
                    }
                    else
                        continue;
                }
                else
                {
                    cmb_PageSize.SelectedIndex = record;
                    break;
                }
            }
            #endregion

            // Fills the chunk selector from EnrolledTemplates and ChunkSize and selects the first
            // chunk.
            cmb_Chunk.ItemsSource = GetAvailableChunk();
            cmb_Chunk.Items.Refresh();
            cmb_Chunk.SelectedIndex = 0;
            // Applies the current IsNavigationEnabled now that the buttons exist, since the
            // property callback skipped it while they were null.
            OnPageNavigationPropertyChanged(this, new DependencyPropertyChangedEventArgs());
        }
        #endregion EVENTS HANDLERS

        #region Logics
        /// <summary>
        /// Method to find and return the control by defined parts
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="partName"></param>
        /// <returns></returns>
        private T EnforceInstance<T>(string partName) where T : FrameworkElement, new()
        {
            // Finds a named element of the applied template, or builds a new one through the
            // parameterless constructor that the new() constraint requires.
            T element = this.GetTemplateChild(partName) as T;
            if (element == null)
            {
                element = new T();
            }
            return element;
        }

        /// <summary>
        /// method to calculate total number of pages.
        /// </summary>
        /// <returns></returns>
        private double GetTotalNoOfPages()
        {
            // Page size is the number in the selected page-size item. Pages are RecordCount
            // divided by that size, rounded up, with a floor of 1. For example, 120 records at 50
            // per page gives 2.4, which becomes 3; 30 records gives 0.6 and 0 records gives 0, and
            // both return 1.
            double recordsPerPage = Convert.ToInt32((cmb_PageSize.SelectedItem as ComboBoxItem).Content.ToString());
            double totalPages = RecordCount / recordsPerPage;
            if (totalPages < 1)// To Handle zero records case (total records is zero).
            {
                return 1;
            }
            return Math.Ceiling(totalPages);
        }

        /// <summary>
        /// Method to find and return available chunk list.
        /// </summary>
        /// <returns></returns>
        private List<StringInt> GetAvailableChunk()
        {
            List<StringInt> chunkList = new List<StringInt>();
            // Ceiling division of EnrolledTemplates by ChunkSize, which must be nonzero. For
            // example, 25000 templates with a chunk size of 10000 gives 2 with a remainder of
            // 5000, so 3 chunks.
            int noOfTemplateChunk = EnrolledTemplates / ChunkSize;
            noOfTemplateChunk = (EnrolledTemplates % ChunkSize > 0) ? noOfTemplateChunk + 1 : noOfTemplateChunk;

            for (int i = 0; i < noOfTemplateChunk; i++)
            {
                StringInt stringInt;
                stringInt = new StringInt();
                // The first label starts at 1 and later labels start at the thousands boundary.
                // With a size of 10000, the labels are "1 - 10K", "10K - 20K" and "20K - 30K".
                // Integer division truncates, so sizes below 1000 show as "0K".
                if (i == 0)
                {
                    stringInt.ID = i + 1;
                    stringInt.Value = stringInt.ID.ToString() + " - " + (ChunkSize / 1000).ToString() + "K";
                }
                else
                {
                    stringInt.ID = i + 1;
                    stringInt.Value = ((i * ChunkSize) / 1000).ToString() + "K - " + (((i + 1) * ChunkSize) / 1000) + "K";
                }

                if (chunkList.Count <= noOfTemplateChunk - 1)
                    chunkList.Add(stringInt);
            }

            return chunkList;
        }


        /// <summary>
        /// GetAllPageWiseSelectedItems
        /// </summary>
        /// <returns></returns>
        private IList GetAllPageWiseSelectedItems()
        {
            // Gathers what a drag should carry across pages. The live selection on the current
            // page comes first, then the stored selections of every other page. The stored entry
            // for the shown page is skipped because the live selection already covers it.
            ObservableCollection<Object> pageSelectedItems = new ObservableCollection<Object>();
            foreach (var item in this.SelectedItems)
            {
                pageSelectedItems.Add(item);
            }
            foreach (var item in listviewPageInfoList)
            {
                if (item.PageIndex != Convert.ToUInt32(this.txt_PageIndex.Text))
                {
                    if (item.SelectedItems != null)
                    {
                        foreach (var i in item.SelectedItems)
                        {
                            pageSelectedItems.Add(i);
                        }
                    }
                }
            }
            return pageSelectedItems;
        }
        #endregion Logics

        #region EVENTS HANDLERS

        /// <summary>
        /// Event handler when page size combobox is changed
        /// no use of getListviewSelectedItems method because while changing page size data items are also changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPageSize_SelectionChange(object sender, RoutedEventArgs e)
        {
            // Changing the page size moves items to different pages, so stored per-page selections
            // no longer match and are discarded instead of saved.
            listviewPageInfoList = new ObservableCollection<ListviewPageInfo>();
            BindPageInfo();
        }

        /// <summary>
        /// Event Raised when ever chunk selection combobox gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_Chunk_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // SelectedValue must be an int for the cast, for example the StringInt ID when the
            // combo box selects by ID.
            if (cmb_Chunk.SelectedValue != null && this.IsChunkNevigationAllowed)
            {
                this.SelectedChunk = (int)cmb_Chunk.SelectedValue;
                // Sets the property before raising the event, so handlers can read either
                // SelectedChunk or the event args.
                if (ChunkNumberChangedEvent != null)
                {
                    ChunkSelectionChangedEventArgs args = new ChunkSelectionChangedEventArgs(ChunkNumberChangedEvent);
                    args.SelectedChunk = this.SelectedChunk;
                    RaiseEvent(args);
                }
            }
        }

        /// <summary>
        /// Event handler when first page button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirstPage_Click(object sender, RoutedEventArgs e)
        {
            // Each navigation handler does the same three steps in the same order. It saves the
            // current page's selection under CurrentPageIndex, changes the page box text, and then
            // calls BindPageInfo, which updates CurrentPageIndex. Reversing the first two steps
            // would store the selection under the wrong page.
            if (Convert.ToUInt32(txt_PageIndex.Text) > 1)
            {
                GetListviewSelectedItems();
                txt_PageIndex.Text = "1";
                BindPageInfo();
            }
        }

        /// <summary>
        /// Event handler when previous page button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreviousPage_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToInt32(txt_PageIndex.Text) > 1)
            {
                GetListviewSelectedItems();
                txt_PageIndex.Text = Convert.ToString((Convert.ToInt32(txt_PageIndex.Text) - 1));
                BindPageInfo();
            }
        }

        /// <summary>
        /// Event handler when next page button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextPage_Click(object sender, RoutedEventArgs e)
        {
            // Next is allowed only while the shown page is below the total in the pager label.
            if (Convert.ToInt32(txt_PageIndex.Text) < Convert.ToInt32(lbl_TotalPages.Content))
            {
                GetListviewSelectedItems();
                txt_PageIndex.Text = Convert.ToString((Convert.ToInt32(txt_PageIndex.Text) + 1));
                BindPageInfo();
            }
        }

        /// <summary>
        /// Event handler when last page button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLastPage_Click(object sender, RoutedEventArgs e)
        {
            // Last is skipped when already on the last page, so no extra page request is raised.
            if (Convert.ToUInt32(txt_PageIndex.Text) != Convert.ToUInt32(lbl_TotalPages.Content))
            {
                GetListviewSelectedItems();
                txt_PageIndex.Text = Convert.ToString(lbl_TotalPages.Content);
                BindPageInfo();
            }
        }

        /// <summary>
        /// Get the value of listviewPageInfoList for current page index.
        /// </summary>
        private void GetListviewSelectedItems()
        {
            // Snapshots the list's current selection for CurrentPageIndex. An existing entry has
            // its collection cleared and refilled, and a new entry is added otherwise. An empty
            // selection still records the page: the entry's collection is emptied or stays null.
            bool pageFound = false;

            if (listviewPageInfoList.Count > 0)
            {
                foreach (ListviewPageInfo item in listviewPageInfoList)
                {
                    if (item.PageIndex == this.CurrentPageIndex)
                    {
                        if (item.SelectedItems != null)
                        {
                            item.SelectedItems.Clear();
                        }
                        for (int index = 0; index < this.SelectedItems.Count; index++)
                        {
                            if (item.SelectedItems == null)
                            {
                                item.SelectedItems = new ObservableCollection<object>();
                                item.SelectedItems.Add(this.SelectedItems[index]);
                            }
                            else
                            {
                                item.SelectedItems.Add(this.SelectedItems[index]);
                            }
                        }
                        pageFound = true;
                        break;
                    }
                }
            }
            if (!pageFound)
            {
                ListviewPageInfo item = new ListviewPageInfo();
                item.PageIndex = CurrentPageIndex;
                for (int index = 0; index < this.SelectedItems.Count; index++)
                {
                    if (item.SelectedItems == null)
                    {
                        item.SelectedItems = new ObservableCollection<object>();
                    }
                    item.SelectedItems.Add(this.SelectedItems[index]);
                }
                listviewPageInfoList.Add(item);
            }
        }

        /// <summary>
        /// Event handler when page index textbox lost the focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPageIndex_LostFocus(object sender, RoutedEventArgs e)
        {
            IsValidControl((TextBox)sender);
        }

        /// <summary>
        /// Event handler when Enter key is hit on page index textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPageIndex_KeyUp(object sender, KeyEventArgs e)
        {
            // Validation runs on every key release so the error marker updates while typing. Only
            // Return with a valid value saves the selection and requests the page.
            bool isValid = IsValidControl((TextBox)sender);
            if (e.Key == Key.Return)
            {
                if (isValid)
                {
                    GetListviewSelectedItems();
                    BindPageInfo();
                }
            }
            else if (e.Key == Key.Delete)
            {
                // Marks Delete as handled so it goes no further up the routed event route from the
                // page box.
                e.Handled = true;
            }
        }
        #endregion EVENTS HANDLERS

        #region Logics

        /// <summary>
        /// Refreshes the listview items when sorting has occured
        /// </summary>
        /// <SortableGridViewColumn>
        /// Contains the columns based on which the browse has to be sorted
        /// </SortableGridViewColumn>
        public void RefreshPageToSort(SortableGridViewColumn sortableGridViewColumn)
        {
            // Stores the sort column and direction, drops stored selections because ordering
            // changes which items sit on each page, and requests the current page again.
            SortColumnName = sortableGridViewColumn.SortPropertyName;
            SortColumnDirection = Convert.ToBoolean(sortableGridViewColumn.SortDirection);
            listviewPageInfoList = new ObservableCollection<ListviewPageInfo>();
            BindPageInfo();
        }

        /// <summary>
        /// Method to Bind page info.
        /// </summary>
        private void BindPageInfo()
        {
            // An empty page box skips the request and only refreshes the total-pages label at the
            // end.
            if (!String.IsNullOrEmpty(txt_PageIndex.Text.ToString()))
            {
                ListViewPageChangedEventArgs args = new ListViewPageChangedEventArgs(ListViewPageChangedEvent);
                double totalPages = GetTotalNoOfPages();
                // Clamps a page beyond the current total to the last page before it becomes
                // CurrentPageIndex and the requested index.
                if (Convert.ToDouble(txt_PageIndex.Text) > totalPages)
                {
                    txt_PageIndex.Text = totalPages.ToString();
                }
                this.CurrentPageIndex = Convert.ToUInt32(txt_PageIndex.Text);
                args.PageIndex = Convert.ToUInt32(txt_PageIndex.Text);
                args.PageSize = Convert.ToUInt32((cmb_PageSize.SelectedItem as ComboBoxItem).Content.ToString());

                if (SortColumnName == null)
                {
                    args.SortColumnName = "";
                }
                else
                {
                    // Splits a dotted sort name at the first dot. For example, "Person.Name" gives
                    // the prefix "Person" and the name "Name". "Name" alone finds no dot, so
                    // Substring(0) keeps "Name" and the prefix stays null. A leading dot, as in
                    // ".Name", gives no prefix and the name "Name".
                    if (SortColumnName.IndexOf('.') > 0)
                    {
                        args.SortColumnPrefix = SortColumnName.Substring(0, SortColumnName.IndexOf('.'));
                    }
                    args.SortColumnName = SortColumnName.Substring(SortColumnName.IndexOf('.') + 1);
                }
                args.SortColumnDirection = SortColumnDirection;
                try
                {
                    // Handlers run synchronously inside RaiseEvent. A TargetInvocationException
                    // raised there is unwrapped so callers see the handler's own exception.
                    RaiseEvent(args);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
                // Recomputed after the event so a RecordCount change made by handlers shows in the
                // label.
                lbl_TotalPages.Content = Convert.ToString(GetTotalNoOfPages());
                this.Items.Refresh();
                // Walks a fixed template path to find the list's ScrollViewer: first child of
                // first child as a Decorator, then the first child of its Child. When found, the
                // new page is shown from the top; any other template shape simply skips scrolling.
                Decorator sc = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(this, 0), 0) as Decorator;
                if (sc != null)
                {
                    ScrollViewer scrollViewer = VisualTreeHelper.GetChild(sc.Child, 0) as ScrollViewer;
                    if (scrollViewer != null)
                        scrollViewer.ScrollToTop();
                }
            }
            lbl_TotalPages.Content = Convert.ToString(GetTotalNoOfPages());
        }

        /// <summary>
        /// Method to validate page index text box.
        /// </summary>
        /// <param name="textBoxToValidate"></param>
        /// <returns></returns>
        private bool IsValidControl(TextBox textBoxToValidate)
        {
            // Accepts only one or more ASCII digits, so signs, spaces and an empty box all fail
            // with the numeric message.
            Regex regex = new Regex("^\\d+$", RegexOptions.Compiled, OneHundredMilliseconds);
            if (!regex.IsMatch(textBoxToValidate.Text))
            {
                ShowValidation(textBoxToValidate, IsNumericMsg);
                return false;
            }
            else if (Convert.ToInt64(txt_PageIndex.Text) < 1 || Convert.ToInt64(txt_PageIndex.Text) > Convert.ToInt64(lbl_TotalPages.Content))
            {
                ShowValidation(textBoxToValidate, IsInvalidPage);
                return false;
            }
            // On success, clears any error marker and re-enables the navigation buttons and
            // page-size box that ShowValidation disabled.
            Validation.ClearInvalid(textBoxToValidate.GetBindingExpression(TextBox.TextProperty));

            bool ishit = btn_NextPage.IsEnabled = btn_FirstPage.IsEnabled = btn_LastPage.IsEnabled = btn_PreviousPage.IsEnabled = cmb_PageSize.IsEnabled = true;

            return true;
        }

        /// <summary>
        /// Method to show validation when textbox does not satisfy the validation.
        /// </summary>
        /// <param name="textBoxToValidate"></param>
        /// <param name="errorMsg"></param>
        private void ShowValidation(TextBox textBoxToValidate, string errorMsg)
        {
            // Marks the page box's Text binding invalid with a hand-built ValidationError, so the
            // box shows its error template with errorMsg. It also disables the navigation buttons
            // and page-size box so no page is requested with an invalid index. A hidden or
            // disabled box is left unchanged.
            DependencyProperty prop = TextBox.TextProperty;
            System.Windows.Controls.ValidationRule rule = new ExceptionValidationRule();

            bool ishit = false;

            if (textBoxToValidate.Visibility == System.Windows.Visibility.Visible && textBoxToValidate.IsEnabled == true)
            {
                ValidationResult result = new ValidationResult(false, errorMsg);

                if (!result.IsValid)
                {
                    BindingExpression be = textBoxToValidate.GetBindingExpression(prop);
                    ValidationError error = new ValidationError(rule, be, result.ErrorContent, null);
                    Validation.MarkInvalid(be, error);

                    ishit = btn_NextPage.IsEnabled = btn_FirstPage.IsEnabled = btn_LastPage.IsEnabled = btn_PreviousPage.IsEnabled = cmb_PageSize.IsEnabled = false;

                }
            }

        }

        #endregion Logics

        #region Drag-Drop Logic
        /// <summary>
        /// Starts a drag when the left button goes down on an already selected row. Presses whose
        /// original source is exactly an Image, Path or TextBlock, or a Border not named "Bd", are
        /// ignored. The exact-type tests do not match subclasses.
        /// </summary>
        void listview_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.OriginalSource.GetType() == typeof(Image))
            {
                return;
            }

            if (e.OriginalSource.GetType() == typeof(Path))
            {
                return;
            }

            if (e.OriginalSource.GetType() == typeof(TextBlock))
            {
                return;
            }

            if (e.OriginalSource.GetType() == typeof(Border) && (e.OriginalSource as Border).Name != "Bd")
            {
                return;
            }

            // Finds the row under the mouse by hit-testing each generated container; -1 means no
            // row was hit.
            int iDropTargetIndex = GetCurrentIndex(e.GetPosition);
            object dropTargetItem;

            DragDropEffects effects = DragDropEffects.Copy;
            List<object> selectedList = new List<object>();
            if (this.SelectedItems.Count == 0)
            {
                return;
            }

            if (iDropTargetIndex > -1)
            {
                dropTargetItem = this.Items[iDropTargetIndex];
            }
            else
            {
                return;
            }

            // Builds a List<T> typed to the runtime type of the row under the mouse and fills it
            // through reflection. Each dragged item must therefore be assignable to that type.
            var listObject = CreateGenericList(dropTargetItem.GetType());

            MethodInfo AddMethod = listObject.GetType().GetMethod("Add");
            MethodInfo Contains = listObject.GetType().GetMethod("Contains");

            // With paging, the drag carries selections from all visited pages; without it, only
            // the list's own SelectedItems.
            if (this.IsPagingAllowed)
            {
                foreach (var item in GetAllPageWiseSelectedItems())
                {
                    selectedList.Add(item);
                    AddMethod.Invoke(listObject, new object[] { item });
                }
            }
            else
            {
                foreach (object item in this.SelectedItems)
                {
                    selectedList.Add(item);
                    AddMethod.Invoke(listObject, new object[] { item });

                }
            }


            // The drag starts only when the pressed row is part of the selection, so pressing an
            // unselected row does not drag.
            if (selectedList.Contains(dropTargetItem))
            {
                if (this.IsSelectAllEnabled)
                {
                    // Expects the parent chain GroupBox, then Grid, then UserControl, with a
                    // checkbox named "chkSelectAllDB" on that UserControl. When it is checked, an
                    // empty string is dragged instead of the item list.
                    if (this.Parent is GroupBox)
                    {
                        var chkSelectAllDB = (((((this.Parent as GroupBox).Parent as Grid).Parent as UserControl)).FindName("chkSelectAllDB") as CheckBox);
                        if (chkSelectAllDB.IsChecked.Value)
                        {
                            DragStarted = true;
                            DragDrop.DoDragDrop(this, string.Empty, effects);
                        }
                        else
                        {
                            DragStarted = true;
                            DragDrop.DoDragDrop(this, listObject, effects);
                        }
                    }
                    else
                    {
                        DragStarted = true;
                        DragDrop.DoDragDrop(this, listObject, effects);
                    }
                }
                else
                {
                    DragStarted = true;
                    DragDrop.DoDragDrop(this, listObject, effects);
                }
                // DoDragDrop blocks until the drop finishes; DoEvents then lets pending dispatcher
                // work run before the handler returns.
                DoEvents();
            }
        }

        static void DoEvents()
        {
            // Waits on the dispatcher at Background priority with an empty delegate, so queued
            // work of higher priority is processed first.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background,
                           new System.Threading.ThreadStart(delegate { }));
        }

        void listView_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Returns early unless a drag has begun and something is selected.
            if (!this.DragStarted)
            {
                return;
            }
            if (this.SelectedItems.Count == 0)
            {
                return;
            }
            var sourceListItem = GetListViewItem(this.SelectedIndex);
        }

        Object CreateGenericList(Type typeX)
        {
            // Creates an empty List<typeX> through reflection, since the element type is known
            // only at run time.
            System.Type listType = typeof(System.Collections.Generic.List<>);
            Type[] typeArgs = new System.Type[] { typeX };
            return Activator.CreateInstance(listType.MakeGenericType(typeArgs));
        }

        ListViewItem GetListViewItem(int index)
        {
            // Returns null unless the generator has produced its containers. Items without a
            // container, such as virtualized rows, are also returned as null.
            if (this.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                return null;

            return this.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
        }

        int GetCurrentIndex(GetPositionDelegate getPosition)
        {
            // Linear scan over all items that returns the first row whose bounds contain the mouse
            // position, or -1.
            int index = -1;
            for (int i = 0; i < this.Items.Count; ++i)
            {
                ListViewItem item = GetListViewItem(i);
                if (IsMouseOverTarget(item, getPosition))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        bool IsMouseOverTarget(Visual target, GetPositionDelegate getPosition)
        {
            if (target != null)
            {
                // Bounds and mouse position are both in the target's own coordinate space, so a
                // simple Contains test suffices.
                Rect bounds = VisualTreeHelper.GetDescendantBounds(target);
                Point mousePos = getPosition((IInputElement)target);
                return bounds.Contains(mousePos);
            }
            return false;
        }

        /// <summary>
        /// Matches MouseEventArgs.GetPosition, letting hit tests ask for the mouse position
        /// relative to each row.
        /// </summary>
        private delegate Point GetPositionDelegate(IInputElement element);
        #endregion Drag-Drop Logic

        #region Set alternate colored rows

        /// <summary>
        /// Colours rows only when the view is a GridView. Rows with an even generator index get
        /// AliceBlue and odd rows get White, so index 0 is AliceBlue and index 1 is White.
        /// </summary>
        protected override void PrepareContainerForItemOverride(System.Windows.DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (View is GridView)
            {
                var index = this.ItemContainerGenerator.IndexFromContainer(element);
                var lvi = element as ListViewItem;
                if (index % 2 == 0)
                {
                    lvi.Background = Brushes.AliceBlue;
                }
                else
                {
                    lvi.Background = Brushes.White;
                }
            }
        }

        #endregion Set alternate colored rows
    }
    #endregion CLASSES
    /// <summary>
    /// Selection saved for one page, keyed by its one-based PageIndex. SelectedItems is left null
    /// when the page had no selection at save time.
    /// </summary>
    public class ListviewPageInfo
    {
        #region PROPERTIES
        public ListviewPageInfo()
        {

        }
        public uint PageIndex { get; set; }
        public ObservableCollection<Object> SelectedItems { get; set; }
        #endregion PROPERTIES
    }


    /// <summary>
    /// Page request sent with ListViewPageChangedEvent. PageIndex is one-based, because
    /// BindPageInfo copies it from the validated page box. SortColumnName is empty when no sort has
    /// been set, and SortColumnPrefix is null unless the sort name contained a dot after its first
    /// character.
    /// </summary>
    public class ListViewPageChangedEventArgs : RoutedEventArgs
    {
        #region PROPERTIES
        public ListViewPageChangedEventArgs()
        {
            ;
        }
        public ListViewPageChangedEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
            ;
        }

        /// <summary>
        /// Page index of the event
        /// </summary>
        public uint PageIndex { get; set; }

        /// <summary>
        /// Page Size of the event
        /// </summary>
        public uint PageSize { get; set; }

        /// <summary>
        /// Get or set the sort column prefix.
        /// </summary>
        public string SortColumnPrefix { get; set; }

        /// <summary>
        /// Get or set the sort column name.
        /// </summary>
        public string SortColumnName { get; set; }

        /// <summary>
        /// Get or set the sort column direction.
        /// </summary>
        public bool SortColumnDirection { get; set; }
        #endregion PROPERTIES
    }

    /// <summary>
    /// Class for chunk selection changed event args.
    /// </summary>
    public class ChunkSelectionChangedEventArgs : RoutedEventArgs
    {
        #region PROPERTIES
        /// <summary>
        /// Default parameterless Constructor
        /// </summary>
        public ChunkSelectionChangedEventArgs()
        {
        }

        /// <summary>
        /// Parameterised Constructor.
        /// </summary>
        /// <param name="routedEvent"></param>
        public ChunkSelectionChangedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }

        /// <summary>
        /// Selected chunk in the chunk selection
        /// </summary>
        public int SelectedChunk { get; set; }
        #endregion PROPERTIES
    }

    /// <summary>
    /// Class to bind Column to DataGrid
    /// </summary>
    public class DataGridCellCustom : DataGridTemplateColumn
    {
        #region PROPERTIES
        /// <summary>
        /// Static, so one resource key is shared by every column of this type and by each cell it
        /// generates.
        /// </summary>
        public static string TemplateName { get; set; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // Each display cell is a ContentControl whose template is looked up by TemplateName
            // from the cell's resources upward; FindResource throws when no resource with that key
            // is found.
            return new ContentControl { ContentTemplate = (DataTemplate)cell.FindResource(TemplateName) };
        }
        /// <summary>
        /// Returns no editing element, so cells of this column get no editing content of their own.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return null;
        }
        #endregion PROPERTIES
    }
}
