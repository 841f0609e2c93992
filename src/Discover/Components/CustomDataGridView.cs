/*
 * Extends the WinForms DataGridView with custom-drawn column headers, a sort highlight with an
 * arrow, faded discarded rows, drag-to-reorder and border-drag resizing of headers, and a header
 * context menu that shows or hides columns. Column order, visibility and width, plus the sort
 * column and direction, live in an XmlDocument held in application settings. The nested
 * ConfigurationProvider wraps that document and ColumnConfiguration wraps each column element, so
 * property setters edit the XML in place until Save persists it. The host sets ColumnBehavior and
 * RowAppearance and then calls OnLoad, which builds brushes, restores the saved layout onto the
 * grid and builds the menu; before that nothing is painted. Afterwards the mouse handlers drive
 * the hover, click, resize and reorder states, and the column-changed overrides write each change
 * back to settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using NetSpot.Controls;
using NetSpot.Localization;
using NetSpot.Properties;
using static System.Math;
using MenuItem = NetSpot.Controls.MenuItem;

namespace NetSpot.Discover.Components
{
    /// <summary>
    /// Row order is never changed here: sorting is requested through ColumnBehavior.SortByColumn,
    /// and per-column permissions also come from ColumnBehavior.
    /// </summary>
    public sealed class CustomDataGridView : DataGridView
    {
        /// <summary>
        /// Stored layout: a root element with a version attribute, and one grid element holding the
        /// dpi, sort and direction attributes plus one column child per grid column.
        /// </summary>
        private class ConfigurationProvider
        {
            public const string CONFIGURATION_TAG = "ConfigurationOfGrid";
            public const string GRID_TAG = "grid";
            public const string VERSION = "version";
            public const string SORT_COLUMN = "sort";
            public const string SORT_DIRECTION = "direction";
            public const string HORIZONTAL_DPI = "dpi";

            /// <summary>
            /// Writes the DPI with at least one integer digit and at most one decimal, e.g. 96f as
            /// "96" and 120.5f as "120.5"; both formatting and float.Parse use the current culture.
            /// </summary>
            public const string DPI_FORMAT = "#0.#";
            /// <summary>
            /// Version text written into new documents; LoadConfiguration keeps a stored document
            /// only if its version attribute equals this text, and rebuilds it otherwise.
            /// </summary>
            public const string KEY = "1.0";

            /// <summary>
            /// The working document. ColumnConfiguration objects hold elements inside it, so their
            /// setters change this document directly, and Save hands the whole document to
            /// settings.
            /// </summary>
            private XmlDocument Document;

            /// <summary>
            /// DPI at which the stored widths were taken; SynchronizeColumnConfiguration rescales
            /// the widths when this differs from the current horizontal DPI.
            /// </summary>
            public float HorizontalDpi
            {
                get
                {
                    return float.Parse(Document[CONFIGURATION_TAG][GRID_TAG].Attributes[HORIZONTAL_DPI].InnerText);
                }
                set
                {
                    Document[CONFIGURATION_TAG][GRID_TAG].Attributes[HORIZONTAL_DPI].InnerText = value.ToString(DPI_FORMAT);
                }
            }

            /// <summary>
            /// Name of the column to sort by; an empty string means none is stored, and
            /// SynchronizeColumnConfiguration then fills in ColumnBehavior's default.
            /// </summary>
            public string SortColumn
            {
                get
                {
                    return Document[CONFIGURATION_TAG][GRID_TAG].Attributes[SORT_COLUMN].InnerText;
                }
                set
                {
                    Document[CONFIGURATION_TAG][GRID_TAG].Attributes[SORT_COLUMN].InnerText = value;
                }
            }

            /// <summary>
            /// Stored as the enum member name, such as "Ascending", and read back with Enum.Parse.
            /// </summary>
            public ListSortDirection SortDirection
            {
                get
                {
                    return (ListSortDirection)Enum.Parse(typeof(ListSortDirection), Document[CONFIGURATION_TAG][GRID_TAG].Attributes[SORT_DIRECTION].InnerText);
                }
                set
                {
                    Document[CONFIGURATION_TAG][GRID_TAG].Attributes[SORT_DIRECTION].InnerText = Enum.GetName(typeof(ListSortDirection), value);
                }
            }

            /// <summary>
            /// Column settings keyed by column name, kept in step with the column elements: filled
            /// on load and by AddColumnConfiguration, trimmed by RemoveColumnConfiguration. Names
            /// must be unique, since Dictionary.Add throws on a repeated key.
            /// </summary>
            public Dictionary<string, ColumnConfiguration> Columns { get; private set; } = new Dictionary<string, ColumnConfiguration>();


            /// <summary>
            /// Reads the saved setting; a null setting yields a fresh default document, which is
            /// saved at once.
            /// </summary>
            public ConfigurationProvider()
            {
                LoadConfiguration(Settings.Default.DiscoverGridSettings);
            }

            private void LoadConfiguration(XmlDocument document)
            {
                Document = document;

                // A document with a top-level columns element is not in this layout; clearing the
                // reference sends it down the rebuild branch below.
                if (Document != null && Document["columns"] != null)
                {
                    Document = null;
                }

                if (Document == null)
                {
                    // Builds the default skeleton. The dpi, sort and direction attributes are
                    // created before the property setters below run, because those setters index
                    // the attributes and would hit null on missing ones.
                    Document = new XmlDocument();
                    Document.AppendChild(Document.CreateElement(CONFIGURATION_TAG));
                    Document[CONFIGURATION_TAG].Attributes.Append(Document.CreateAttribute(VERSION));
                    Document[CONFIGURATION_TAG].Attributes[VERSION].InnerText = KEY;
                    Document[CONFIGURATION_TAG].AppendChild(Document.CreateElement(GRID_TAG));
                    Document[CONFIGURATION_TAG][GRID_TAG].Attributes.Append(Document.CreateAttribute(HORIZONTAL_DPI));
                    Document[CONFIGURATION_TAG][GRID_TAG].Attributes.Append(Document.CreateAttribute(SORT_COLUMN));
                    Document[CONFIGURATION_TAG][GRID_TAG].Attributes.Append(Document.CreateAttribute(SORT_DIRECTION));
                    // Marking the widths as taken at DevelopmentDpi.X makes
                    // SynchronizeColumnConfiguration scale them by CurrentDpi.X /
                    // DevelopmentDpi.X, e.g. a factor of 1.5 if those were 96 and 144.
                    HorizontalDpi = DiscoverView.DevelopmentDpi.X;
                    // An empty sort column is later replaced by ColumnBehavior's default.
                    SortColumn = string.Empty;
                    SortDirection = ListSortDirection.Ascending;
                    Save();
                }
                else
                {
                    // Only a document with the current version is read. Its column elements become
                    // ColumnConfiguration wrappers, and each wrapper adds any missing attribute
                    // with a default value.
                    if (Document[CONFIGURATION_TAG].Attributes[VERSION].InnerText == KEY)
                    {
                        foreach (XmlElement element in Document[CONFIGURATION_TAG][GRID_TAG].ChildNodes.OfType<XmlElement>()) // a reloaded layout may hold whitespace nodes
                        {
                            // Other child elements of grid are skipped.
                            if (element.Name == ColumnConfiguration.TAG)
                            {
                                ColumnConfiguration column = new ColumnConfiguration(Document, element);
                                // A second column element with the same name makes Add throw.
                                Columns.Add(column.Name, column);
                            }
                        }
                    }
                    else
                    {
                        // Any other version is discarded: the recursive call with null takes the
                        // rebuild branch and saves a fresh document. Columns is still empty at
                        // this point, because nothing is added before the version check.
                        LoadConfiguration(null);
                    }
                }
            }

            /// <summary>
            /// Appends a new column element for a grid column and records its visibility, display
            /// index and width. The element is attached before it is wrapped, so the constructor's
            /// defaults land in the document; the initializer then overwrites them with the
            /// column's values.
            /// </summary>
            public ColumnConfiguration AddColumnConfiguration(DataGridViewColumn column)
            {
                XmlElement element = Document.CreateElement(ColumnConfiguration.TAG);
                Document[CONFIGURATION_TAG][GRID_TAG].AppendChild(element);
                ColumnConfiguration columnConfiguration = new ColumnConfiguration(Document, element)
                {
                    Name = column.Name,
                    Visibility = column.Visible,
                    Position = column.DisplayIndex,
                    Width = column.Width,
                };
                Columns.Add(column.Name, columnConfiguration);
                return columnConfiguration;
            }

            /// <summary>
            /// Removes the first column element anywhere in the document whose name attribute
            /// matches, and its dictionary entry; returns false if none matches. Returning right
            /// after the removal means the live element list is not iterated after it has changed.
            /// </summary>
            public bool RemoveColumnConfiguration(string name)
            {
                foreach (XmlElement element in Document.GetElementsByTagName(ColumnConfiguration.TAG))
                {
                    if (element.Attributes[ColumnConfiguration.NAME].InnerText == name)
                    {
                        element.ParentNode.RemoveChild(element);
                        Columns.Remove(name);
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Setters change only the in-memory document. This assigns the document to the setting
            /// and calls Settings.Save, so each caller decides when a change is persisted.
            /// </summary>
            public void Save()
            {
                Settings.Default.DiscoverGridSettings = Document;
                Settings.Default.Save();
            }

            /// <summary>
            /// Live view over one column element. No values are cached and each getter parses the
            /// attribute text anew, so text that does not parse throws when it is read, not when it
            /// is loaded.
            /// </summary>
            public sealed class ColumnConfiguration
            {
                public const string TAG = "column";
                public const string NAME = "name";
                public const string VISIBILITY = "visibility";
                public const string POSITION = "position";
                public const string WIDTH = "width";

                private XmlElement Element;

                public string Name
                {
                    get
                    {
                        return Element.Attributes[NAME].InnerText;
                    }
                    set
                    {
                        Element.Attributes[NAME].InnerText = value;
                    }
                }

                /// <summary>
                /// Written through bool.ToString as "True" or "False"; bool.Parse reads these back
                /// regardless of case.
                /// </summary>
                public bool Visibility
                {
                    get
                    {
                        return bool.Parse(Element.Attributes[VISIBILITY].InnerText);
                    }
                    set
                    {
                        Element.Attributes[VISIBILITY].InnerText = value.ToString();
                    }
                }

                /// <summary>
                /// Display-order slot. After SynchronizeColumnConfiguration the positions run from
                /// 0 to n-1 with no gaps, which ApplyColumnConfiguration relies on.
                /// </summary>
                public int Position
                {
                    get
                    {
                        return int.Parse(Element.Attributes[POSITION].InnerText);
                    }
                    set
                    {
                        Element.Attributes[POSITION].InnerText = value.ToString();
                    }
                }

                /// <summary>
                /// Width in pixels at the DPI stored in HorizontalDpi.
                /// </summary>
                public int Width
                {
                    get
                    {
                        return int.Parse(Element.Attributes[WIDTH].InnerText);
                    }
                    set
                    {
                        Element.Attributes[WIDTH].InnerText = value.ToString();
                    }
                }

                /// <summary>
                /// Adds any missing attribute with a default so the getters can parse it: empty
                /// name, hidden, position -1 and width 0. Attributes that are already present keep
                /// their values.
                /// </summary>
                public ColumnConfiguration(XmlDocument document, XmlElement element)
                {
                    Element = element;
                    if (Element.Attributes[NAME] == null)
                    {
                        Element.Attributes.Append(document.CreateAttribute(NAME));
                        Name = string.Empty;
                    }
                    if (Element.Attributes[VISIBILITY] == null)
                    {
                        Element.Attributes.Append(document.CreateAttribute(VISIBILITY));
                        Visibility = false;
                    }
                    if (Element.Attributes[POSITION] == null)
                    {
                        Element.Attributes.Append(document.CreateAttribute(POSITION));
                        Position = -1;
                    }
                    if (Element.Attributes[WIDTH] == null)
                    {
                        Element.Attributes.Append(document.CreateAttribute(WIDTH));
                        Width = 0;
                    }
                }

                /// <summary>
                /// Returns the element's markup as it stands in the document.
                /// </summary>
                public override string ToString()
                {
                    return Element.OuterXml;
                }
            }
        }


        /// <summary>
        /// Row index that DataGridView gives header cells; OnCellPainting uses it to tell header
        /// cells from data cells.
        /// </summary>
        public const int HEADER_INDEX = -1;

        /// <summary>
        /// Marks no hovered, clicked, sorted, resized or reordered column.
        /// </summary>
        private const int INVALID_INDEX = -1;

        /// <summary>
        /// Half-width, in unscaled pixels, of the grab zone around a header's right border; it is
        /// multiplied by DiscoverView.ScaleFactor.X wherever it is used.
        /// </summary>
        private const int COLUMN_RISIZER_RADIUS = 6;
        /// <summary>
        /// Horizontal movement, in pixels and not scaled, that a pressed header must travel before
        /// the press turns into reordering.
        /// </summary>
        private const int REORDER_MIN_SHIFT = 5;

        /// <summary>
        /// Length of the ghost's diagonal stripe pattern, scaled on each axis in OnLoad.
        /// </summary>
        private const int GHOST_COLUMN_STRIPE_SIZE = 10;

        /// <summary>
        /// Half-base and height of the sort arrows in unscaled pixels: the ascending arrow is 10
        /// wide and 5 tall, the descending one 8 wide and 4 tall.
        /// </summary>
        private const int SORT_UP_TRIANGLE_SIZE = 5;
        private const int SORT_DOWN_TRIANGLE_SIZE = 4;

        /// <summary>
        /// Name of the show-all menu item. The click handler tells it apart from column items by
        /// this name, so no column may share it.
        /// </summary>
        private const string CONTEXT_MENU_ALL = "All";
        private const string CONTEXT_MENU_FONT_FAMILY = "Segoe UI Semibold";

        private static readonly Color HeaderBackgroundColor = Color.FromArgb(255, 255, 255, 255);

        /// <summary>
        /// Each header state has a flat fill plus a vertical overlay gradient for the lower half.
        /// The states are normal, hovered and clicked, each with a darker lower colour than the one
        /// before.
        /// </summary>
        private static readonly Color HeaderBackgroundOverlayUpperColor = Color.FromArgb(255, 255, 255, 255);
        private static readonly Color HeaderBackgroundOverlayLowerColor = Color.FromArgb(255, 235, 235, 235);

        private static readonly Color HoveredHeaderBackgroundColor = Color.FromArgb(255, 248, 248, 248);

        private static readonly Color HoveredHeaderBackgroundOverlayUpperColor = Color.FromArgb(255, 255, 255, 255);
        private static readonly Color HoveredHeaderBackgroundOverlayLowerColor = Color.FromArgb(255, 210, 210, 210);

        private static readonly Color ClickedHeaderBackgroundColor = Color.FromArgb(255, 230, 230, 230);

        private static readonly Color ClickedHeaderBackgroundOverlayUpperColor = Color.FromArgb(255, 255, 255, 255);
        private static readonly Color ClickedHeaderBackgroundOverlayLowerColor = Color.FromArgb(255, 180, 180, 180);

        private static readonly Color HeaderBorderColor = Color.FromArgb(255, 170, 170, 170);

        /// <summary>
        /// Sorted-header tint: black at alpha 40 fading to fully transparent, laid over the header
        /// by PaintSelectedHeader.
        /// </summary>
        private static readonly Color SortedHeaderBackgroundUpperColor = Color.FromArgb(040, 0, 0, 0);
        private static readonly Color SortedHeaderBackgroundLowerColor = Color.FromArgb(000, 0, 0, 0);

        private static readonly Color SortedHeaderBorderUpperColor = Color.FromArgb(005, 0, 0, 0);
        private static readonly Color SortedHeaderBorderLowerColor = Color.FromArgb(000, 0, 0, 0);

        private static readonly Color SortTriangleColor = Color.FromArgb(255, 80, 80, 80);

        /// <summary>
        /// Half-transparent stripe colours for the drag ghost, so the column beneath it stays
        /// visible.
        /// </summary>
        private static readonly Color GhostBackgroundOddStripeColor = Color.FromArgb(100, 205, 215, 225);
        private static readonly Color GhostBackgroundEvenStripeColor = Color.FromArgb(100, 195, 205, 215);

        private static readonly Color GhostBorderColor = Color.FromArgb(100, 175, 185, 195);
        private static readonly Color GhostThickBorderColor = Color.FromArgb(200, 100, 110, 120);

        /// <summary>
        /// Faint line drawn under the last row before the discarded ones, or under the final row.
        /// </summary>
        private static readonly Color LastNotDiscardedRowBorderColor = Color.FromArgb(40, 0, 0, 0);

        private static readonly PointF NoInterfacesLabelOffset = new PointF(15, 6);
        private static readonly PointF NoNetworksLabelOffset = new PointF(10, 6);

        /// <summary>
        /// Edge of the drag ghost that gets the thick line, i.e. the side of the target column the
        /// dragged one will land on; None while the ghost is over its own column.
        /// </summary>
        private enum Side
        {
            None,
            Left,
            Right,
        }


        /// <summary>
        /// Decides per column whether it may be sorted, resized, reordered, replaced, hidden or
        /// listed in the menu. It also supplies the default sort and performs sorting. It must be
        /// set before OnLoad, which calls it while restoring the layout.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IColumnBehaviorProvider ColumnBehavior { get; set; }
        /// <summary>
        /// Supplies each row's foreground colour and discarded state; it is consulted by the cell
        /// and row painting that runs after OnLoad.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRowAppearanceProvider RowAppearance { get; set; }

        // Brushes.
        private SolidBrush HeaderBackgroundBrush = new SolidBrush(Color.Empty);
        /// <summary>
        /// Created in OnLoad over the header strip; OnCellPainting replaces its colours for each
        /// header cell before filling.
        /// </summary>
        private LinearGradientBrush HeaderBackgroundOverlayBrush;
        /// <summary>
        /// Spans HeadersRectangle, so its vertical blend follows the header height.
        /// </summary>
        private LinearGradientBrush SortedHeaderBackgroundBrush;

        // Pens.
        private Pen HeaderBackgroundFramePen = new Pen(HeaderBackgroundColor, 1);
        private Pen HeaderBorderPen = new Pen(HeaderBorderColor, 1);
        /// <summary>
        /// Gets its gradient brush in OnLoad; until then it is a plain pen of empty colour.
        /// </summary>
        private Pen SortedHeaderBorderPen = new Pen(Color.Empty, 1);
        private LinearGradientBrush SortedHeaderBorderBrush; // Held here: under Mono a brush only the pen refers to is collected.

        // Geometry.
        private Rectangle HeadersRectangle;

        // Brushes.
        private SolidBrush SortTriangleBrush = new SolidBrush(SortTriangleColor);

        // Brushes.
        private LinearGradientBrush GhostBackgroundStripedBrush;

        // Pens.
        private Pen GhostBorderPen = new Pen(GhostBorderColor, 1);
        /// <summary>
        /// Thick line on the ghost's landing side.
        /// </summary>
        private Pen GhostThickBorderPen = new Pen(GhostThickBorderColor, 3);
        private Pen LastNotDiscardedRowBorderPen = new Pen(LastNotDiscardedRowBorderColor, 1);

        // Brushes.
        private SolidBrush DiscardedRowOverlayBrush = new SolidBrush(Color.Empty);

        // Miscelaneous.
        private int HoveredHeaderCellIndex = INVALID_INDEX;
        /// <summary>
        /// Header currently pressed for sorting. It is drawn in the clicked colours and sorted on
        /// mouse-up unless a drag cancels it.
        /// </summary>
        private int ClickedHeaderCellIndex = INVALID_INDEX;
        /// <summary>
        /// Column index whose header gets the sort tint and arrow; set from the saved sort column
        /// in ApplyColumnConfiguration.
        /// </summary>
        private int SortedColumnIndex = INVALID_INDEX;

        /// <summary>
        /// Column being resized while IsColumnResizing is true.
        /// </summary>
        private int ResizedColumnIndex = INVALID_INDEX;

        /// <summary>
        /// Column whose header was pressed for dragging; it stays fixed for the whole drag.
        /// </summary>
        private int ReorderedColumnIndex = INVALID_INDEX;
        /// <summary>
        /// Current drop target. It starts equal to ReorderedColumnIndex, and if the two are still
        /// equal on release, no move happens.
        /// </summary>
        private int ReplacedColumnIndex = INVALID_INDEX;
        /// <summary>
        /// Overwritten from the stored configuration in ApplyColumnConfiguration and toggled by
        /// repeated clicks on the sorted header.
        /// </summary>
        private ListSortDirection SortDirection = ListSortDirection.Descending;

        /// <summary>
        /// Set only by OnLoad. OnPaint draws nothing while it is false, so no paint path reaches
        /// the brushes that OnLoad creates.
        /// </summary>
        private bool IsRelease;

        // Column resizing.
        private bool IsColumnResizing;
        /// <summary>
        /// Mouse position and column width at the start of a resize; the new width is the saved
        /// width plus the horizontal travel since then.
        /// </summary>
        private Point SavedMouseCoords;
        private int SavedColumnWidth;

        // Column reordering.
        private bool IsColumnReordering;
        /// <summary>
        /// The left button went down on a reorderable header; reordering starts only after
        /// REORDER_MIN_SHIFT of horizontal movement.
        /// </summary>
        private bool MouseLeftButtonPressed;
        private Point MouseLeftButtonPressedCoords;
        /// <summary>
        /// Area of the translucent ghost drawn during reordering, in client coordinates.
        /// </summary>
        private Rectangle ColumnGhostRectangle;
        private Side ColumnGhostGlueSide;
        /// <summary>
        /// Created during OnLoad. Handlers that touch it either run only after that or check
        /// IsConfigurationRestored first.
        /// </summary>
        private ConfigurationProvider Configuration;
        /// <summary>
        /// Set last in RestoreColumnConfiguration; the width, display-index and sort handlers write
        /// to Configuration only once it is true.
        /// </summary>
        private bool IsConfigurationRestored;
        private ContextMenuStrip ColumnHeadersMenu;
        /// <summary>
        /// Counts only columns that are listed in the menu and may be hidden: how many are visible,
        /// and how many there are. When the two are equal, the show-all item is disabled.
        /// </summary>
        private int VisibleColumnsCount;
        private int MaxVisibleColumnsCount;


        public CustomDataGridView()
        {
            // Double-buffered, repainted on resize and painted only during WM_PAINT, which reduces
            // flicker when the overlays are drawn over the base painting.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }



        /*
         * Initialization methods.
         */
        public void OnLoad()
        {
            // Enables painting, then builds the brushes, restores the saved layout and builds the
            // menu. The menu comes last because its check marks copy each column's restored
            // Visible value.
            IsRelease = true;

            // Header strip in client coordinates. It is the invalidation area for hover and click
            // repaints and the bounds of the vertical header gradients. Its width is the client
            // width times ScaleFactor.X, e.g. 800 × 1.5 = 1200.
            HeadersRectangle = new Rectangle(0, 0, (int)(DiscoverView.ScaleFactor.X * ClientRectangle.Width), ColumnHeadersHeight);

            HeaderBackgroundOverlayBrush = new LinearGradientBrush(HeadersRectangle, Color.Empty, Color.Empty, LinearGradientMode.Vertical);
            SortedHeaderBackgroundBrush = new LinearGradientBrush(HeadersRectangle, SortedHeaderBackgroundUpperColor, SortedHeaderBackgroundLowerColor, LinearGradientMode.Vertical);
            SortedHeaderBorderPen.Brush = SortedHeaderBorderBrush = new LinearGradientBrush(HeadersRectangle, SortedHeaderBorderUpperColor, SortedHeaderBorderLowerColor, LinearGradientMode.Vertical);

            // Diagonal gradient from (0,0) to the scaled stripe size. The blend holds one colour
            // up to 0.49 and the other from 0.50, giving two hard-edged bands that the brush's
            // default tiling repeats as diagonal stripes.
            GhostBackgroundStripedBrush = new LinearGradientBrush(PointF.Empty, new PointF(DiscoverView.ScaleFactor.X * GHOST_COLUMN_STRIPE_SIZE, DiscoverView.ScaleFactor.Y * GHOST_COLUMN_STRIPE_SIZE), Color.Empty, Color.Empty) { InterpolationColors = new ColorBlend { Colors = new Color[] { GhostBackgroundOddStripeColor, GhostBackgroundOddStripeColor, GhostBackgroundEvenStripeColor, GhostBackgroundEvenStripeColor }, Positions = new float[] { 0, 0.49f, 0.50f, 1 } } };

            // Background colour at alpha 230, laid over discarded rows so that their content shows
            // only faintly.
            DiscardedRowOverlayBrush.Color = Color.FromArgb(230, BackgroundColor);

            RestoreColumnConfiguration();
            CreateColumnHeadersContextMenu();
        }

        /// <summary>
        /// Reconciles stored entries with the real columns, pushes them onto the grid, scales
        /// minimum widths, then saves. The flag is raised only afterwards, so the width and
        /// display-index events raised while applying do not write half-applied values back into
        /// the configuration.
        /// </summary>
        private void RestoreColumnConfiguration()
        {
            Configuration = new ConfigurationProvider();

            SynchronizeColumnConfiguration();
            ApplyColumnConfiguration();
            AdjustColumnStaticParameters();

            // One save covers the removals, additions, renumbering and DPI scaling made by the
            // sync.
            Configuration.Save();
            IsConfigurationRestored = true;
        }

        /// <summary>
        /// Makes the stored entries match the grid's columns one to one, with positions 0 to n-1,
        /// widths at the current DPI and a sort column set.
        /// </summary>
        private void SynchronizeColumnConfiguration()
        {
            // Existing columns.
            SortedList<int, ConfigurationProvider.ColumnConfiguration> existing = new SortedList<int, ConfigurationProvider.ColumnConfiguration>();

            // Not existing columns.
            List<ConfigurationProvider.ColumnConfiguration> nonexistent = new List<ConfigurationProvider.ColumnConfiguration>();

            // Separate configuration.
            foreach (ConfigurationProvider.ColumnConfiguration columnConfiguration in Configuration.Columns.Select(o => o.Value))
            {
                bool exists = false;

                foreach (DataGridViewColumn column in Columns)
                {
                    if (column.Name == columnConfiguration.Name)
                    {
                        exists = true;
                    }
                }

                // Existing entries are keyed by saved position, so they come out in display order;
                // two entries with the same position make SortedList.Add throw.
                if (exists)
                {
                    existing.Add(columnConfiguration.Position, columnConfiguration);
                }
                else
                {
                    nonexistent.Add(columnConfiguration);
                }
            }

            // Deletion not existing configuration.
            foreach (ConfigurationProvider.ColumnConfiguration columnConfiguration in nonexistent)
            {
                // Removed after the scan rather than during it, because Configuration.Columns
                // cannot change while it is being enumerated. If a removed column was the sort
                // column, the sort column is cleared so the default applies below.
                Configuration.RemoveColumnConfiguration(columnConfiguration.Name);

                if (Configuration.SortColumn == columnConfiguration.Name)
                {
                    Configuration.SortColumn = string.Empty;
                }
            }

            // Sorting.
            List<ConfigurationProvider.ColumnConfiguration> configuration = existing.Select(o => o.Value).ToList();

            // Addition new columns.
            foreach (DataGridViewColumn column in Columns)
            {
                // A grid column without an entry gets one at its current DisplayIndex and is
                // inserted at that index in the ordered list, e.g. stored A,C and a new B at
                // display index 1 give A,B,C. Insert throws if that index exceeds the list length.
                if (configuration.All(o => o.Name != column.Name))
                {
                    var o = Configuration.AddColumnConfiguration(column);
                    configuration.Insert(o.Position, o);
                }
            }

            // Positions synchronization.
            for (int i = 0; i < configuration.Count; i++)
            {
                // Renumbers the entries from the list order, closing gaps left by removed columns:
                // stored A:0, X:1, C:2 with X gone become A:0, C:1.
                Configuration.Columns[configuration[i].Name].Position = i;
            }

            // Applying new scale factor.
            if (DiscoverView.CurrentDpi.X != Configuration.HorizontalDpi)
            {
                // Widths are multiplied by current / stored DPI and truncated, e.g. stored 96 and
                // current 144 turn 100 into 150 and 75 into 112. Entries added above are scaled as
                // well.
                float ratio = DiscoverView.CurrentDpi.X / Configuration.HorizontalDpi;

                foreach (ConfigurationProvider.ColumnConfiguration item in Configuration.Columns.Select(o => o.Value))
                {
                    item.Width = (int)(ratio * item.Width);
                }
                Configuration.HorizontalDpi = DiscoverView.CurrentDpi.X;
            }

            // Default sort column.
            if (Configuration.SortColumn == string.Empty)
            {
                // Applies when no sort column was stored or the stored one was removed above.
                Configuration.SortColumn = ColumnBehavior.GetDefaultSortColumnName();
                Configuration.SortDirection = ColumnBehavior.GetDefaultSortDirection();
            }
        }

        /// <summary>
        /// Pushes stored entries onto the grid in ascending position order. Assigning DisplayIndex
        /// i in that order leaves the columns already placed at 0..i-1 where they are, e.g. A,B,C
        /// with stored order C,A,B: C goes to 0, giving C,A,B, and A and B are then already in
        /// place. First throws if no entry has position i.
        /// </summary>
        private void ApplyColumnConfiguration()
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                ConfigurationProvider.ColumnConfiguration columnConfiguration = Configuration.Columns.First(o => o.Value.Position == i).Value;
                var column = Columns[columnConfiguration.Name];
                column.Visible = columnConfiguration.Visibility;
                column.DisplayIndex = columnConfiguration.Position;
                column.Width = columnConfiguration.Width;
            }

            // Resolves the stored sort column name to an index and asks ColumnBehavior to sort the
            // rows.
            SortedColumnIndex = Columns[Configuration.SortColumn].Index;
            SortDirection = Configuration.SortDirection;
            ColumnBehavior.SortByColumn(Columns[SortedColumnIndex].Name, SortDirection);
        }

        /// <summary>
        /// Multiplies each column's designer MinimumWidth by ScaleFactor.X and truncates, e.g. 40
        /// at 1.25 becomes 50.
        /// </summary>
        private void AdjustColumnStaticParameters()
        {
            foreach (DataGridViewColumn column in Columns)
            {
                column.MinimumWidth = (int)(DiscoverView.ScaleFactor.X * column.MinimumWidth);
            }
        }

        // Initializes context menu required to change visibility of columns.
        private void CreateColumnHeadersContextMenu()
        {
            // Menu order: the show-all item, a separator, then one checkable item per column that
            // ColumnBehavior lists. Each item is named after its column, which is how the click
            // handler finds the column.
            ColumnHeadersMenu = new ContextMenuStrip()
            {
                ShowCheckMargin = true,
                ShowImageMargin = false,
                BackColor = Color.White
            };

            MenuItem all = new MenuItem()
            {
                Name = CONTEXT_MENU_ALL,
                Text = Lang.DSCV_MI_FULL_ENABLE_COLUMNS,
                Font = new Font(CONTEXT_MENU_FONT_FAMILY, 9.0f, FontStyle.Regular),
                Checked = false,
                CheckOnClick = false,
                AutoSize = true,
                Padding = new Padding(2, 2, 2, 2)
            };
            ColumnHeadersMenu.Items.Add(all);
            ColumnHeadersMenu.Items.Add(new MenuSeparator() { ForeColor = Color.FromArgb(255, 230, 230, 230), Padding = new Padding(8, 1, 2, 1) });

            // Counts only hideable listed columns, e.g. five listed columns of which three are
            // hideable and two of those visible give VisibleColumnsCount 2 and
            // MaxVisibleColumnsCount 3, leaving show-all enabled.
            VisibleColumnsCount = 0;
            MaxVisibleColumnsCount = 0;
            foreach (DataGridViewColumn column in Columns)
            {
                if (ColumnBehavior.CanBeColumnShownInContextMenu(column.Name))
                {
                    bool hideable = ColumnBehavior.CanHideColumn(column.Name);
                    if (hideable)
                    {
                        MaxVisibleColumnsCount++;
                        if (column.Visible)
                        {
                            VisibleColumnsCount++;
                        }
                    }

                    // Columns that may not be hidden still appear, but disabled, so their check
                    // mark only reports their state.
                    MenuItem item = new MenuItem()
                    {
                        Name = column.Name,
                        Text = column.HeaderText,
                        Font = new Font(CONTEXT_MENU_FONT_FAMILY, 9.0f, FontStyle.Regular),
                        Enabled = hideable,
                        Checked = column.Visible,
                        CheckOnClick = true,
                        AutoSize = true,
                        Padding = new Padding(2, 2, 2, 2)
                    };
                    ColumnHeadersMenu.Items.Add(item);
                }
            }

            if (VisibleColumnsCount == MaxVisibleColumnsCount)
            {
                all.Enabled = false;
            }

            // The handler reads the counts above, so they are set before the handler is attached.
            ColumnHeadersMenu.ItemClicked += new ToolStripItemClickedEventHandler(ColumnHeadersMenu_ItemClicked);
        }



        /*
         * Auxiliary methods.
         */
        // Returns true if any header is pointed by the specified coords.
        private bool HeaderCellHitTest(int x, int y, out int index)
        {
            // Yields the column's Index, not its DisplayIndex, or INVALID_INDEX when the point is
            // not on a header.
            var hit = HitTest(x, y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                index = hit.ColumnIndex;
                return true;
            }
            else
            {
                index = INVALID_INDEX;
                return false;
            }

        }

        // Returns true if the specified coords lay over the border column sizer.
        private bool HeaderCellResizeHitTest(int x, int y, out int index)
        {
            // Probes one grab radius to the left, so a pointer just past a border, inside the next
            // header, still resolves to the column whose right edge it is near. It hits if ColumnX
            // + Width lies within the radius of x. E.g. at scale 1 with a column from 0 to 100, x
            // = 103 probes 97 and |100 - 103| = 3 passes. x = 107 probes 101 in the next column
            // and fails unless that column is at most 13 wide. The column at display index
            // ColumnCount - 1 is excluded.
            var hit = HitTest(x - (int)(DiscoverView.ScaleFactor.X * COLUMN_RISIZER_RADIUS), y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                DataGridViewColumn column = Columns[hit.ColumnIndex];
                if (column.DisplayIndex != ColumnCount - 1 && Abs(hit.ColumnX + column.Width - x) <= DiscoverView.ScaleFactor.X * COLUMN_RISIZER_RADIUS)
                {
                    index = hit.ColumnIndex;
                    return true;
                }
            }
            index = INVALID_INDEX;
            return false;
        }

        // Returns column index under the specified coords.
        private int ColumnHitTest(int x, int y)
        {
            // Like HeaderCellHitTest, but also accepts data cells, returning the column index
            // under either.
            var hit = HitTest(x, y);
            if (hit.Type != DataGridViewHitTestType.ColumnHeader && hit.Type != DataGridViewHitTestType.Cell)
            {
                return INVALID_INDEX;
            }
            else
            {
                return hit.ColumnIndex;
            }
        }

        // Paints rectangle beneath the sorted header.
        private void PaintSelectedHeader(PaintEventArgs e)
        {
            // With cutOverflow false the rectangle covers the whole column; its height is cut to
            // the header strip so only the header is tinted.
            Rectangle header = GetColumnDisplayRectangle(SortedColumnIndex, false);
            header.Height = ColumnHeadersHeight;

            if (header.Size != Size.Empty)
            {
                // The column at display index 0 starts at its own left edge. Other columns start
                // one pixel further left, covering the border they share with the previous header.
                int paddingOnLeft = Columns[SortedColumnIndex].DisplayIndex == 0 ? 1 : 0;

                e.Graphics.FillRectangle(SortedHeaderBackgroundBrush, header.Left - 1 + paddingOnLeft, header.Top - 0, header.Width + 1 - paddingOnLeft, header.Height);
                e.Graphics.DrawRectangle(SortedHeaderBorderPen, header.Left - 1 + paddingOnLeft, header.Top - 0, header.Width - paddingOnLeft, header.Height - 1);

                // Arrows are centred on the header and scaled. E.g. at scale 1, for a header at X
                // 100, Y 0, width 80: ascending gives apex (140, 1) and base (135, 6) to (145, 6);
                // descending gives top corners (136, 2) and (144, 2) and apex (140, 6).
                Point[] points = new Point[3];
                switch (SortDirection)
                {
                    // Up pointing triangle.
                    case ListSortDirection.Ascending:
                        points[0] = new Point(header.X + header.Width / 2, header.Y + header.Top + 1);
                        points[1] = new Point(header.X + header.Width / 2 - (int)(DiscoverView.ScaleFactor.X * SORT_UP_TRIANGLE_SIZE), header.Y + header.Top + 1 + (int)(DiscoverView.ScaleFactor.Y * SORT_UP_TRIANGLE_SIZE));
                        points[2] = new Point(header.X + header.Width / 2 + (int)(DiscoverView.ScaleFactor.X * SORT_UP_TRIANGLE_SIZE), header.Y + header.Top + 1 + (int)(DiscoverView.ScaleFactor.Y * SORT_UP_TRIANGLE_SIZE));
                        break;

                    // Down pointing triangle.
                    case ListSortDirection.Descending:
                        points[0] = new Point(header.X + header.Width / 2 - (int)(DiscoverView.ScaleFactor.X * SORT_DOWN_TRIANGLE_SIZE), header.Y + header.Top + 2);
                        points[1] = new Point(header.X + header.Width / 2 + (int)(DiscoverView.ScaleFactor.X * SORT_DOWN_TRIANGLE_SIZE), header.Y + header.Top + 2);
                        points[2] = new Point(header.X + header.Width / 2, header.Y + header.Top + 2 + (int)(DiscoverView.ScaleFactor.Y * SORT_DOWN_TRIANGLE_SIZE));
                        break;
                }
                e.Graphics.FillPolygon(SortTriangleBrush, points);
            }
        }

        // Paints column ghost when reordering.
        private void PaintColumnGhost(PaintEventArgs e)
        {
            // Tiled stripes fill the ghost. The thick pen marks the landing side, then thin
            // borders are drawn on both edges over it.
            e.Graphics.FillRectangle(GhostBackgroundStripedBrush, ColumnGhostRectangle);

            switch (ColumnGhostGlueSide)
            {
                case Side.Left:
                    e.Graphics.DrawLine(GhostThickBorderPen, ColumnGhostRectangle.Left - 1, ColumnGhostRectangle.Top, ColumnGhostRectangle.Left - 1, ColumnGhostRectangle.Bottom);
                    break;
                case Side.Right:
                    e.Graphics.DrawLine(GhostThickBorderPen, ColumnGhostRectangle.Right, ColumnGhostRectangle.Top, ColumnGhostRectangle.Right, ColumnGhostRectangle.Bottom);
                    break;
            }
            e.Graphics.DrawLine(GhostBorderPen, ColumnGhostRectangle.Left - 1, ColumnGhostRectangle.Top, ColumnGhostRectangle.Left - 1, ColumnGhostRectangle.Bottom);
            e.Graphics.DrawLine(GhostBorderPen, ColumnGhostRectangle.Right, ColumnGhostRectangle.Top, ColumnGhostRectangle.Right, ColumnGhostRectangle.Bottom);
        }



        /*
         * Overriden events handlers.
         */
        // Paints some additional stuff on top of the table.
        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing, not even the base grid, is painted before OnLoad, since the cell and
            // overlay painting use brushes created there.
            if (IsRelease)
            {
                base.OnPaint(e);

                // Highlights sorted header.
                if (ColumnBehavior.IsSortColumnVisible() && SortedColumnIndex != INVALID_INDEX)
                {
                    // Drawn after base painting, so the tint and arrow lie over the header cell.
                    PaintSelectedHeader(e);
                }

                // Paints column ghost when user drags the column header to reorder columns.
                if (IsColumnReordering)
                {
                    // Drawn last, so the ghost covers the headers and cells it passes over.
                    PaintColumnGhost(e);
                }
            }
        }

        // Changes colors when needed.
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Header cells are painted here in full, while data cells only get a temporary
            // foreground change. Handled is set for both, so the default cell painting is
            // suppressed.
            if (e.RowIndex == HEADER_INDEX)
            {
                // Pressed takes precedence over hovered, so a header that is both shows the
                // clicked colours.
                if (e.ColumnIndex == ClickedHeaderCellIndex)
                {
                    HeaderBackgroundBrush.Color = ClickedHeaderBackgroundColor;
                    HeaderBackgroundOverlayBrush.LinearColors = new Color[] { ClickedHeaderBackgroundOverlayUpperColor, ClickedHeaderBackgroundOverlayLowerColor };
                }
                else if (e.ColumnIndex == HoveredHeaderCellIndex)
                {
                    HeaderBackgroundBrush.Color = HoveredHeaderBackgroundColor;
                    HeaderBackgroundOverlayBrush.LinearColors = new Color[] { HoveredHeaderBackgroundOverlayUpperColor, HoveredHeaderBackgroundOverlayLowerColor };
                }
                else
                {
                    HeaderBackgroundBrush.Color = HeaderBackgroundColor;
                    HeaderBackgroundOverlayBrush.LinearColors = new Color[] { HeaderBackgroundOverlayUpperColor, HeaderBackgroundOverlayLowerColor };
                }

                e.Graphics.FillRectangle(HeaderBackgroundBrush, e.CellBounds);

                // The lower-half overlay and the inner white frame are skipped on the sorted
                // header while its tint is shown, leaving PaintSelectedHeader's tint over a flat
                // fill.
                if (!ColumnBehavior.IsSortColumnVisible() || e.ColumnIndex != SortedColumnIndex)
                {
                    // The overlay covers the lower half, rounded so the halves meet: for height 23
                    // it starts at 11 and is 12 tall.
                    e.Graphics.FillRectangle(HeaderBackgroundOverlayBrush, new Rectangle(e.CellBounds.Left, e.CellBounds.Top + (int)Floor(0.5 * e.CellBounds.Height), e.CellBounds.Width, (int)Ceiling(0.5 * e.CellBounds.Height)));

                    int paddingOnLeft = Columns[e.ColumnIndex].DisplayIndex == FirstDisplayedScrollingColumnIndex ? 1 : 0;
                    e.Graphics.DrawRectangle(HeaderBackgroundFramePen, e.CellBounds.Left + paddingOnLeft, e.CellBounds.Top + 1, e.CellBounds.Width - 2 - paddingOnLeft, e.CellBounds.Height - 3);
                }
                // With Background among the requested parts, XOR drops it, so content and borders
                // are drawn over the custom background without repainting it.
                e.Paint(e.ClipBounds, e.PaintParts ^ DataGridViewPaintParts.Background);
                // Bottom border of the header strip, drawn last over everything else in the cell.
                e.Graphics.DrawLine(HeaderBorderPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            }
            else
            {
                // The foreground is swapped only for this paint and put back afterwards, so
                // RowAppearance's colour does not stay in the cell style.
                Color style = e.CellStyle.ForeColor;
                e.CellStyle.ForeColor = RowAppearance.GetModifiedForegroundColorForRow(e.RowIndex, style);
                e.Paint(e.ClipBounds, e.PaintParts);
                e.CellStyle.ForeColor = style;
            }
            // Handled stops DataGridView's own painting of the cell; base is still called so that
            // CellPainting subscribers run.
            e.Handled = true;

            base.OnCellPainting(e);
        }

        // Modifies appearance of discarded rows.
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            // Discarded rows get the translucent background overlay. Otherwise a line goes under
            // the final row, or under a row followed by a discarded one: rows 0–2 kept and 3–4
            // discarded put it under row 2. For the final row the check on RowIndex + 1 is never
            // reached.
            if (RowAppearance.IsRowDiscarded(e.RowIndex))
            {
                e.Graphics.FillRectangle(DiscardedRowOverlayBrush, e.RowBounds);
            }
            else if (e.RowIndex == RowCount - 1 || RowAppearance.IsRowDiscarded(e.RowIndex + 1))
            {
                e.Graphics.DrawLine(LastNotDiscardedRowBorderPen, e.RowBounds.Left, e.RowBounds.Bottom - 1, e.RowBounds.Right, e.RowBounds.Bottom - 1);
            }
            base.OnRowPostPaint(e);
        }

        // Changes cursor shape.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // On a left press, a border grab zone starts resizing. Otherwise a header press may
            // mark the header for sorting and, independently, arm reordering.
            if (e.Button == MouseButtons.Left)
            {
                if (HeaderCellResizeHitTest(e.X, e.Y, out int index) && ColumnBehavior.CanResizeColumn(Columns[index].Name))
                {
                    IsColumnResizing = true;
                    ResizedColumnIndex = index;
                    SavedMouseCoords = e.Location;
                    SavedColumnWidth = Columns[index].Width;

                    // Capture keeps mouse moves and the release coming to this control while the
                    // pointer is outside it.
                    Capture = true;
                    Cursor = Cursors.SizeWE;
                }
                else
                {
                    if (HeaderCellHitTest(e.X, e.Y, out index))
                    {
                        // Sorting.
                        if (ColumnBehavior.CanSortByColumn(Columns[index].Name))
                        {
                            // Only marks the header as pressed; the sort happens on release, in
                            // OnMouseUp.
                            ClickedHeaderCellIndex = index;
                            Invalidate(HeadersRectangle);
                        }

                        // Reordering.
                        if (ColumnBehavior.CanReorderColumn(Columns[index].Name))
                        {
                            // Arms a possible drag. Both indices start on this column, so a
                            // release without a move changes nothing.
                            MouseLeftButtonPressed = true;
                            MouseLeftButtonPressedCoords = e.Location;
                            ReorderedColumnIndex = ReplacedColumnIndex = index;

                            // The ghost covers the column's visible area from the header down and
                            // is one pixel narrower than the column.
                            ColumnGhostRectangle = GetColumnDisplayRectangle(index, true);
                            ColumnGhostRectangle.Width = Columns[index].Width - 1;
                            ColumnGhostGlueSide = Side.None;
                        }
                    }
                }
            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right press on a header whose column allows it opens the visibility menu
                    // at the pointer.
                    if (HeaderCellHitTest(e.X, e.Y, out int index) && ColumnBehavior.CanOpenContextMenuOnColumn(Columns[index].Name))
                    {
                        ColumnHeadersMenu.Show(this, e.Location);
                    }
                }
            }
            base.OnMouseDown(e);
        }

        // Changes cursor shape and repaints headers on hover, also resizes, moves columns.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Three exclusive modes: resizing, reordering, and otherwise either the check whether
            // an armed press has moved far enough or hover tracking.
            if (IsColumnResizing)
            {
                // New width is the width at press time plus horizontal travel, e.g. 120 pressed at
                // x 300 and now at x 340 gives 160.
                Columns[ResizedColumnIndex].Width = SavedColumnWidth + (e.X - SavedMouseCoords.X);
            }
            else
            {
                if (IsColumnReordering)
                {
                    // Tested at y 0, so only the horizontal position picks the target header,
                    // wherever the pointer is vertically.
                    if (HeaderCellHitTest(e.X, 0, out int index))
                    {
                        if (ColumnBehavior.CanReplaceColumn(Columns[index].Name) && index != ReplacedColumnIndex)
                        {
                            // A new target is taken only if it is the dragged column itself or is
                            // fully shown, its visible width equal to its full width; partly
                            // scrolled-off headers are skipped.
                            if (index == ReorderedColumnIndex || GetColumnDisplayRectangle(index, true).Width == Columns[index].Width)
                            {
                                ReplacedColumnIndex = index;

                                Rectangle r = GetColumnDisplayRectangle(index, true);
                                // Over its own column the ghost returns to its start. A target
                                // left of the dragged column aligns the left edges and glues left;
                                // a target to the right aligns the right edges and glues right,
                                // e.g. a 79-wide ghost over a target spanning 300–420 goes to X
                                // 341.
                                if (index == ReorderedColumnIndex)
                                {
                                    ColumnGhostRectangle.X = r.X;
                                    ColumnGhostGlueSide = Side.None;
                                }
                                else
                                {
                                    if (Columns[index].DisplayIndex < Columns[ReorderedColumnIndex].DisplayIndex)
                                    {
                                        ColumnGhostRectangle.X = r.Left;
                                        ColumnGhostGlueSide = Side.Left;
                                    }
                                    else
                                    {
                                        ColumnGhostRectangle.X = r.Right - ColumnGhostRectangle.Width;
                                        ColumnGhostGlueSide = Side.Right;
                                    }
                                }
                                Invalidate();
                            }
                        }
                    }
                }
                else
                {
                    if (MouseLeftButtonPressed)
                    {
                        // Only horizontal travel counts. Starting a drag cancels the pressed
                        // header so the release does not sort, and it captures the mouse for the
                        // drag.
                        if (REORDER_MIN_SHIFT <= Abs(e.X - MouseLeftButtonPressedCoords.X))
                        {
                            IsColumnReordering = true;
                            ClickedHeaderCellIndex = INVALID_INDEX;
                            Capture = true;
                            Invalidate();
                        }
                    }
                    else
                    {
                        // Resizing hit detection.
                        if (HeaderCellResizeHitTest(e.X, e.Y, out int index) && ColumnBehavior.CanResizeColumn(Columns[index].Name))
                        {
                            // In a border grab zone the resize cursor shows and the column left of
                            // the border gets the hover colours; the headers are repainted only
                            // when the hovered column changes.
                            Cursor = Cursors.SizeWE;
                            if (HoveredHeaderCellIndex != index)
                            {
                                HoveredHeaderCellIndex = index;
                                Invalidate(HeadersRectangle);
                            }
                        }
                        else
                        {
                            // Sorting hit detection.
                            if (HeaderCellHitTest(e.X, e.Y, out index) && ColumnBehavior.CanSortByColumn(Columns[index].Name))
                            {
                                Cursor = Cursors.Default;
                                if (HoveredHeaderCellIndex != index)
                                {
                                    HoveredHeaderCellIndex = index;
                                    Invalidate(HeadersRectangle);
                                }
                            }
                            else
                            {
                                // Checks if user had been hovering a header, while other actions were performed.
                                if (HoveredHeaderCellIndex != INVALID_INDEX)
                                {
                                    // Leaving every hover target resets the cursor and hover once,
                                    // not on each move.
                                    Cursor = Cursors.Default;
                                    HoveredHeaderCellIndex = INVALID_INDEX;
                                    Invalidate(HeadersRectangle);
                                }
                            }
                        }
                    }
                }
            }
            base.OnMouseMove(e);
        }

        // Removes hovering effect from header.
        protected override void OnMouseLeave(EventArgs e)
        {
            // Clears only the hover state; pressed, resize and drag state are kept.
            if (HoveredHeaderCellIndex != INVALID_INDEX)
            {
                Cursor = Cursors.Default;
                HoveredHeaderCellIndex = INVALID_INDEX;
                Invalidate(HeadersRectangle);
            }

            base.OnMouseLeave(e);
        }

        // Changes cursor shape.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A release ends one mode: resizing, reordering, or a header click.
                MouseLeftButtonPressed = false;

                if (IsColumnResizing)
                {
                    // The width was applied on each move and saved by OnColumnWidthChanged, so
                    // only the mode and the capture end here.
                    IsColumnResizing = false;
                    Capture = false;
                }
                else if (IsColumnReordering)
                {
                    IsColumnReordering = false;
                    Capture = false;

                    // The dragged column takes the target's display index, moving the columns in
                    // between by one place; OnColumnDisplayIndexChanged then saves all positions.
                    // E.g. A,B,C,D with D dropped on B gives A,D,B,C.
                    if (ReorderedColumnIndex != ReplacedColumnIndex)
                    {
                        Columns[ReorderedColumnIndex].DisplayIndex = Columns[ReplacedColumnIndex].DisplayIndex;
                    }

                    Invalidate();
                }
                else
                {
                    // The pressed header is sorted wherever the release happens. Clicking the
                    // sorted column flips its direction, while a different column keeps the
                    // current direction: clicking another header while descending sorts it
                    // descending.
                    if (ClickedHeaderCellIndex != INVALID_INDEX)
                    {
                        if (SortedColumnIndex == ClickedHeaderCellIndex)
                        {
                            switch (SortDirection)
                            {
                                case ListSortDirection.Ascending:
                                    SortDirection = ListSortDirection.Descending;
                                    break;

                                case ListSortDirection.Descending:
                                    SortDirection = ListSortDirection.Ascending;
                                    break;

                                default:
                                    break;
                            }
                        }
                        else
                        {
                            SortedColumnIndex = ClickedHeaderCellIndex;
                        }

                        if (IsConfigurationRestored)
                        {
                            Configuration.SortColumn = Columns[SortedColumnIndex].Name;
                            Configuration.SortDirection = SortDirection;
                            Configuration.Save();
                        }

                        ClickedHeaderCellIndex = INVALID_INDEX;
                        ColumnBehavior.SortByColumn(Columns[SortedColumnIndex].Name, SortDirection);
                    }
                }
            }
            base.OnMouseUp(e);
        }

        // Autosizes column on dbl click at the resize area.
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // A double-click in a border grab zone fits the column left of the border to its
            // content; the resulting width change goes through OnColumnWidthChanged.
            if (e.Button == MouseButtons.Left && HeaderCellResizeHitTest(e.X, e.Y, out int index) && ColumnBehavior.CanResizeColumn(Columns[index].Name))
            {
                AutoResizeColumn(index);
            }
            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Stores the display index of every column, not only the event's: under Mono the event
        /// fires for the moved column alone, though the columns it shifts change too.
        /// </summary>
        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);

            // Skipped while ApplyColumnConfiguration is setting display indices, since writing a
            // partial order back would overwrite positions not yet applied. Each event saves
            // settings.
            if (IsConfigurationRestored)
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    Configuration.Columns[column.Name].Position = column.DisplayIndex;
                }
                Configuration.Save();
            }
        }

        /// <summary>
        /// Saves one column's width on every change once the configuration is restored, including
        /// each step of a drag-resize.
        /// </summary>
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);

            if (IsConfigurationRestored)
            {
                Configuration.Columns[e.Column.Name].Width = e.Column.Width;
                Configuration.Save();
            }
        }

        private void ColumnHeadersMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Separators and other item types are ignored. Checked is read as the state before
            // this click, so a checked column item is being hidden, and its stored visibility
            // becomes the opposite of Checked.
            if (e.ClickedItem is MenuItem)
            {
                MenuItem clickedItem = e.ClickedItem as MenuItem;

                // Show/hide all columns.
                if (clickedItem.Name == CONTEXT_MENU_ALL)
                {
                    // Show-all acts only while some hideable column is hidden. It checks and shows
                    // every item that names a column, including ones that cannot be hidden, then
                    // closes the menu.
                    if (VisibleColumnsCount != MaxVisibleColumnsCount)
                    {
                        foreach (MenuItem item in ColumnHeadersMenu.Items.OfType<MenuItem>())
                        {
                            if (Columns.Contains(item.Name))
                            {
                                item.Checked = true;
                                Columns[item.Name].Visible = true;
                                Configuration.Columns[item.Name].Visibility = true;
                            }
                        }
                        Configuration.Save();
                        VisibleColumnsCount = MaxVisibleColumnsCount;
                        ColumnHeadersMenu.Close();
                    }
                }
                else
                {
                    if (Columns.Contains(clickedItem.Name))
                    {
                        // Hide column.
                        if (clickedItem.Checked)
                        {
                            Columns[clickedItem.Name].Visible = false;
                            VisibleColumnsCount--;

                            // Hiding the sorted column moves the sort to ColumnBehavior's default
                            // column, keeping the current direction, and saves that choice.
                            if (Columns[clickedItem.Name].Index == SortedColumnIndex)
                            {
                                string defaultSort = ColumnBehavior.GetDefaultSortColumnName();
                                SortedColumnIndex = Columns[defaultSort].Index;
                                Configuration.SortColumn = defaultSort;
                                Configuration.Save();
                                ColumnBehavior.SortByColumn(defaultSort, SortDirection);
                            }
                        }
                        else
                        {
                            Columns[clickedItem.Name].Visible = true;
                            VisibleColumnsCount++;
                        }
                        Configuration.Columns[clickedItem.Name].Visibility = !clickedItem.Checked;
                        Configuration.Save();
                    }
                }
                // After any menu item click, show-all is enabled while the visible and hideable
                // counts differ.
                ColumnHeadersMenu.Items[CONTEXT_MENU_ALL].Enabled = VisibleColumnsCount != MaxVisibleColumnsCount;
            }
        }
    }
}
