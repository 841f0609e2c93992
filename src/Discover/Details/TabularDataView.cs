/*
 * Shows the scan history and a statistics summary of one network at a time, picked from a
 * drop-down. Each UpdateView merges DiscoverView.Instance.Networks into the sorted Items list and
 * counts itself in Updates. It then rebuilds the drop-down when entries were added, or else
 * refreshes grid and summary; while the drop-down is open this work waits for DropDownClosed.
 * Picking an entry sets Source and SourceChanged, which tell UpdateInformation whether to reset
 * the grid or to shift scroll and selection by Updates rows. The virtual grid reads cells from
 * Source's history newest first, and clickable summary times jump to their row through GoToRow.
 */
namespace NetSpot.Discover.Details
{
    using Controls;
    using Localization;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Label = System.Windows.Forms.Label;

    /// <summary>
    /// User control holding all state for the view: the merged Items list, the shown Source, the
    /// flags that defer or select refresh work, and the Updates counter. UpdateView dereferences
    /// DiscoverView.Instance directly, so that instance has to exist by the time the owner calls
    /// it, while the constructor subscribes to it only if it already exists.
    /// </summary>
    public class TabularDataView : UserControl
    {
        /// <summary>
        /// Wraps a Network as a drop-down entry. Identity is its display text from ToString, so two
        /// Items built from the same network on different scans are equal, which lets Contains and
        /// IndexOf find an existing entry. Ordering, used by Items.Sort, looks at the SSID alone.
        /// </summary>
        private class Item : System.IComparable
        {
            /// <summary>
            /// Appended after the BSSID when the SSID is not blank; with SSID "Home" the suffix
            /// reads " - Home".
            /// </summary>
            private const string ADDITIONAL_FORMAT = " - {0}";
            public Network Network { get; }
            public Item ( Network network ) {
                Network = network;
            }
            /// <summary>
            /// Compares SSIDs with string.CompareTo, which is culture-sensitive. Networks sharing
            /// an SSID compare as equal, and List.Sort is not stable, so their order relative to
            /// each other can change from one sort to the next.
            /// </summary>
            public int CompareTo ( object obj ) {
                var item = obj as Item;
                return Network.Ssid.CompareTo ( item.Network.Ssid );
            }
            /// <summary>
            /// Two Items are equal when their ToString texts match, so equality means same BSSID
            /// and same SSID text. A network whose SSID text changes therefore yields a different
            /// Item and a second drop-down entry. Null gives false.
            /// </summary>
            public override bool Equals ( object obj ) {
                if ( obj == null ) {
                    return false;
                }
                return ToString ().Equals ( obj.ToString () );
            }
            /// <summary>
            /// Hashes the same text that Equals compares, keeping hash codes consistent with
            /// equality.
            /// </summary>
            public override int GetHashCode () => ToString ().GetHashCode ();
            /// <summary>
            /// Builds the identity and display text: the BSSID alone when the SSID is null, empty
            /// or whitespace, else BSSID, " - " and SSID. For BSSID "B1" and SSID "Cafe" the result
            /// is "B1 - Cafe".
            /// </summary>
            public override string ToString () =>
                Network.Bssid + ( string.IsNullOrWhiteSpace ( Network.Ssid ) ? string.Empty : string.Format ( ADDITIONAL_FORMAT, Network.Ssid ) );
        }

        /// <summary>
        /// Column indexes used by the CellValueNeeded switch, the hover tracking and Clock_Tick.
        /// They must match the order TimeColumn, SignalColumn, ChannelColumn, SecurityColumn given
        /// to Grid.Columns.AddRange.
        /// </summary>
        private const int TIME_COLUMN = 0;
        private const int SIGNAL_COLUMN = 1;
        private const int CHANNEL_COLUMN = 2;
        private const int SECURITY_COLUMN = 3;
        /// <summary>
        /// Presence percentages above zero but below this bound take the "less than" format instead
        /// of the plain percentage format. For example, 0.05 takes that path, while 0 and 12.3 are
        /// formatted directly.
        /// </summary>
        private const double PERCENTAGE_EPSILON = 0.1;
        /// <summary>
        /// Placeholder text for empty summary values and empty grid cells. It also serves as a
        /// state marker: AdjustSummary compares label texts with it to tell a freshly reset
        /// summary, whose companion labels ResetSummary hid, from one already filled.
        /// </summary>
        private const string NO_VALUE = "-";
        /// <summary>
        /// Channel number followed by the secondary-channel modifier. Channel 6 with a negative
        /// secondary value gives "6 - 1", with a positive one "6 + 1", and with zero just "6".
        /// </summary>
        private const string CHANNEL_FORMAT = "{0}{1}";
        /// <summary>
        /// Chosen when SecondaryChannel is below zero; UPPER_MODIFIER is chosen when it is above
        /// zero.
        /// </summary>
        private const string LOWER_MODIFIER = " - 1";
        private const string UPPER_MODIFIER = " + 1";

        #region ###	Fields	################################################################################################ 

        // FIELDS, Internal/private: Context variables ------------------------------------------------------------------

        private DataGridViewCellEventArgs DatePreviewTimeCell = new DataGridViewCellEventArgs ( -1, -1 );
        /// <summary>
        /// Item whose network the grid and summary show. It is null until the first selection and
        /// is assigned only in DropDownList_SelectedIndexChanged. UpdateDropDownList uses it to
        /// restore the selection after a rebuild.
        /// </summary>
        private Item Source;

        // FIELDS, Internal/private: State indicators -------------------------------------------------------------------		

        private bool IsFrozen;
        /// <summary>
        /// Set by UpdateView when an unseen network is added, and cleared once UpdateDropDownList
        /// has copied Items into the drop-down. While the drop-down is open, it holds the pending
        /// rebuild until DropDownClosed.
        /// </summary>
        private bool ListChanged;
        /// <summary>
        /// Set when the selection moves to a different network and cleared by UpdateInformation. It
        /// tells UpdateInformation to reset the grid to the top instead of preserving scroll and
        /// selection.
        /// </summary>
        private bool SourceChanged;

        // FIELDS, Internal/private (for properties mostly): Data -------------------------------------------------------		

        private System.Collections.Generic.List<Item> Items = new System.Collections.Generic.List<Item> ();

        // FIELDS, Internal/private: Counters ---------------------------------------------------------------------------		

        private int Updates;

        #endregion


        #region ###	Constructors	############################################################################################
        // CONSTRUCTOR, Public: Default constructor ---------------------------------------------------------------------

        public TabularDataView () {

            // Editor-generated

            this.InitializeComponent ();

            // Manual
            this.TimeColumn.HeaderText = Lang.DSCV_DTS_COL_TIME;
            // Localized header texts replace the ones InitializeComponent set, so these
            // assignments must follow that call.
            this.SignalColumn.HeaderText = Lang.DSCV_DTS_COL_RSSI;
            this.ChannelColumn.HeaderText = Lang.DSCV_DTS_COL_CHANNEL;
            this.SecurityColumn.HeaderText = Lang.DSCV_DTS_COL_SECURITY_MODE;

            // Summary captions and the small joining words are localized the same way. The value
            // labels get their placeholders from ResetSummary further down.
            this.Summary.Text = Lang.DSCV_DTS_SUMMARY;
            this.Header1.Text = Lang.DSCV_DTS_TOTAL_ENTRIES;
            this.Header2.Text = Lang.DSCV_DTS_ACTIVE_ENTRIES;
            this.Header3.Text = Lang.DSCV_DTS_FIRST_SEEN;
            this.Header4.Text = Lang.DSCV_DTS_LAST_SEEN;
            this.Header5.Text = Lang.DSCV_DTS_MAX_RSSI;
            this.Header6.Text = Lang.DSCV_DTS_MIN_RSSI;
            this.Header7.Text = Lang.DSCV_DTS_CHANNEL_CHANGED;
            this.Header8.Text = Lang.DSCV_DTS_SECURITY_MODE_CHANGED;
            // One localized string serves all six "at" labels; the two "times last" labels and the
            // two "to" labels below likewise share one string each.
            this.At1.Text = Lang.DSCV_DTS_AT;
            this.At2.Text = Lang.DSCV_DTS_AT;
            this.At3.Text = Lang.DSCV_DTS_AT;
            this.At4.Text = Lang.DSCV_DTS_AT;
            this.At5.Text = Lang.DSCV_DTS_AT;
            this.At6.Text = Lang.DSCV_DTS_AT;
            this.TimesLast1.Text = Lang.DSCV_DTS_TIMES_LAST;
            this.TimesLast2.Text = Lang.DSCV_DTS_TIMES_LAST;
            this.To1.Text = Lang.DSCV_DTS_TO;
            this.To2.Text = Lang.DSCV_DTS_TO;

            // Adjust
            this.ResetSummary ();

            // Subscribes only when DiscoverView.Instance exists at construction; a control built
            // before it does not follow selections made in the main view. ResetSummary has already
            // filled the summary with placeholders and hidden its companion labels.
            if ( DiscoverView.Instance != null ) {
                DiscoverView.Instance.NetworkSelected += this.DiscoverView_NetworkSelected;
            }

            // Clock_Tick repaints the time column on each tick, so relative texts such as now or
            // seconds ago advance without new data.
            Clock.Tick += this.Clock_Tick;
        }


        #endregion


        #region ###	Methods, Public: Behavior	############################################################################ 

        /// <summary>
        /// Merges the current network set into Items and refreshes what the user sees. Example:
        /// Items holds 5 networks and the scan reports 6, one of them new. The new Item is
        /// appended, ListChanged becomes true, Items is re-sorted, Updates rises to 1 and
        /// UpdateDropDownList runs. With no new network the same call goes to UpdateInformation
        /// instead, and with the drop-down open neither runs.
        /// </summary>
        public void UpdateView () {
            // Each network is wrapped in a fresh Item. Contains finds an existing entry through
            // Item.Equals, which compares texts, so this is a linear scan of Items for each
            // network.
            foreach ( var pair in DiscoverView.Instance.Networks ) {
                Item item = new Item ( pair.Value );
                if ( !this.Items.Contains ( item ) ) {
                    this.Items.Add ( item );
                    this.ListChanged = true;
                }
            }

            // With no networks at all, nothing is counted or refreshed and the summary keeps its
            // placeholders.
            if ( 0 != this.Items.Count ) {
                // Re-sorting on every call keeps Items in SSID order for the next rebuild; in
                // between, Items positions can drift from the drop-down's.
                this.Items.Sort ();
                // Counts refreshes not yet shown. UpdateInformation shifts the user's scroll
                // position and selection by this many rows, one per update, then resets the count.
                // While the drop-down is frozen the count keeps growing.
                ++this.Updates;
                // While the drop-down list is open (IsFrozen) nothing is redrawn, so the list is
                // not rebuilt while the user browses it. DropDownList_DropDownClosed runs the
                // pending work.
                if ( !this.IsFrozen ) {
                    if ( this.ListChanged ) {
                        // A rebuild reselects the current entry, and the resulting
                        // SelectedIndexChanged calls UpdateInformation, so grid and summary are
                        // refreshed on this path too.
                        this.UpdateDropDownList ();
                    } else {
                        this.UpdateInformation ();
                    }
                }
            }
        }

        #endregion


        #region ###	Methods, Private: Controlling	######################################################################## 

        // METHODS: Drop-down list --------------------------------------------------------------------------------------
        private void UpdateDropDownList () {
            // Rebuilds the drop-down from the sorted Items. Clearing drops the current selection,
            // so the index set below counts as a change and raises SelectedIndexChanged.
            this.DropDownList.Items.Clear ();
            foreach ( Item item in this.Items ) {
                this.DropDownList.Items.Add ( item );
            }

            // Cleared here so the next UpdateView only refreshes, unless new networks arrive by
            // then.
            this.ListChanged = false;

            if ( 0 != this.DropDownList.Items.Count ) {
                // With no Source yet, the first entry (the lowest SSID) is chosen; otherwise
                // Source's position in the freshly sorted Items is used. That position matches the
                // drop-down because it was just filled from that list. Source is equal by text to
                // the entry found, so the handler leaves SourceChanged false and the grid keeps
                // its place.
                this.DropDownList.SelectedIndex = ( null == this.Source ? 0 : this.Items.IndexOf ( this.Source ) );
            }
        }

        // METHODS: Information -----------------------------------------------------------------------------------------

        private void UpdateInformation () {

            // Grid
            if ( this.SourceChanged ) {
                // A different network: existing rows are cleared and the row count is set to its
                // history length. In virtual mode the count alone sizes the grid.
                this.Grid.Rows.Clear ();
                this.Grid.RowCount = this.Source.Network.History.Count;
                // Non-empty history: scroll to the top and select row 0, the newest entry.
                if ( 0 != this.Grid.RowCount ) {
                    this.Grid.FirstDisplayedScrollingRowIndex = 0;
                    this.Grid.Rows[0].Selected = true;
                }
            } else {
                // Same network: the row count grows to the new history length. Rows are numbered
                // newest first, so new entries enter at the top and push the old ones down.
                this.Grid.RowCount = this.Source?.Network.History.Count ?? 0;
                // Updates rows were inserted at the top since the last refresh, so scroll and
                // selection move down by that many to stay on the same entries.
                if ( 0 != this.Updates ) {
                    // Applies only when the user has scrolled away from the top. For example, the
                    // first visible row moves from 10 to 12 after two updates, keeping the same
                    // entries on screen. At the top nothing moves and the new rows come into view.
                    if ( 0 != this.Grid.VerticalScrollingOffset && 0 != this.Grid.FirstDisplayedScrollingRowIndex ) {
                        this.Grid.FirstDisplayedScrollingRowIndex += this.Updates;
                    }
                    // The selected row index moves down by Updates so the same history entry stays
                    // selected; for example, row 3 becomes row 5 after two updates. Skipped when
                    // the grid has at most one row.
                    if ( 1 < this.Grid.RowCount ) {
                        this.Grid.Rows[ this.Grid.Rows.GetFirstRow ( DataGridViewElementStates.Selected ) + this.Updates ].Selected = true;
                    }
                }
            }

            // Both are reset so the next refresh starts settled: the next change of network sets
            // the flag again, and the next UpdateView counts from zero.
            this.SourceChanged = false;
            this.Updates = 0;

            // Summary
            if ( 0 == this.Source.Network.History.Count ) {
                // An empty history leaves nothing to summarize, so placeholders are shown;
                // otherwise AdjustSummary writes values and reveals companion labels.
                this.ResetSummary ();
            } else {
                this.AdjustSummary ();
            }
        }

        private void AdjustSummary () {
            // Fills the summary from the network. Each section first checks whether its label
            // still shows NO_VALUE, meaning ResetSummary ran, and only then makes the companion
            // labels visible. That check must come before the text assignment that follows it, or
            // the marker is lost.
            Network network = this.Source.Network;

            // PIS
            if ( PresentInScans.Text == NO_VALUE ) {
                // The percentage label is hidden by ResetSummary and shown again on the first
                // fill.
                PresentInScans_Percentage.Visible = true;
            }
            // Total scans is the history length; the present-in value is the count from
            // PresencesInHistory.
            this.TotalScans.Text = network.History.Count.ToString ();
            this.PresentInScans.Text = network.PresencesInHistory.ToString ();
            // Example: 0.04 lies between 0 and PERCENTAGE_EPSILON and shows the "less than" text
            // with 0.1. Exactly 0, and values from 0.1 up, use the plain percentage format.
            if ( 0 < network.PresencesPercentage && network.PresencesPercentage < PERCENTAGE_EPSILON ) {
                this.PresentInScans_Percentage.Text = string.Format ( Lang.DSCV_DTS_LESS_THAN_PERCENTAGE_FORMAT, PERCENTAGE_EPSILON, Lang.GLOB_PERC );
            } else {
                this.PresentInScans_Percentage.Text = string.Format ( Lang.DSCV_DTS_PERCENTAGE_FORMAT, network.PresencesPercentage, Lang.GLOB_PERC );
            }

            // First/last seen
            if ( FirstSeen.Text == NO_VALUE ) {
                // The hand cursor marks the time as clickable again after ResetSummary set the
                // default cursor; At1 is the "at" label before it.
                FirstSeen.Cursor = Cursors.Hand;
                this.At1.Visible = true;
            }
            // History times go through Clock.ToLocalDateTime and are shown as a long time string
            // without the date.
            this.FirstSeen.Text = Clock.ToLocalDateTime ( network.FirstTime ).ToLongTimeString ();
            // The same reveal-then-fill steps apply to the last-seen time.
            if ( LastSeen.Text == NO_VALUE ) {
                LastSeen.Cursor = Cursors.Hand;
                this.At2.Visible = true;
            }
            this.LastSeen.Text = Clock.ToLocalDateTime ( network.LastTime ).ToLongTimeString ();

            // Signal
            if ( MaxSignal.Text == NO_VALUE ) {
                // After a reset, reveals the "at" label and the time of the strongest reading.
                At3.Visible = true;
                MaxSignal_Time.Visible = true;
            }
            // Signal text uses the localized RSSI format with the dBm unit and is colored by
            // Network.GetLevelToneForSignal; ResetSummary sets the color back to black.
            this.MaxSignal.Text = string.Format ( Lang.DSCV_DTS_RSSI_FORMAT, network.MaxSignal, Lang.GLOB_DBM );
            // The time comes from the history entry at MaxSignalHistoryIndex, so that index has to
            // lie within History.
            this.MaxSignal_Time.Text = Clock.ToLocalDateTime ( network.History[ network.MaxSignalHistoryIndex ].Time ).ToLongTimeString ();
            this.MaxSignal.ForeColor = Network.GetLevelToneForSignal ( network.MaxSignal );
            if ( MinSignal.Text == NO_VALUE ) {
                At4.Visible = true;
                MinSignal_Time.Visible = true;
            }
            // Mirrors the maximum: the weakest value, its time from MinSignalHistoryIndex, and its
            // tone color.
            this.MinSignal.Text = string.Format ( Lang.DSCV_DTS_RSSI_FORMAT, network.MinSignal, Lang.GLOB_DBM );
            this.MinSignal_Time.Text = Clock.ToLocalDateTime ( network.History[ network.MinSignalHistoryIndex ].Time ).ToLongTimeString ();
            this.MinSignal.ForeColor = Network.GetLevelToneForSignal ( network.MinSignal );

            // Channel
            if ( 0 == this.Source.Network.ChannelChangingCount ) {
                // Zero channel changes: the detail labels are hidden only when they were showing,
                // that is, when the count held a number. After a reset (NO_VALUE) they are already
                // hidden, and after Lang.DSCV_DTS_NEVER they stayed hidden.
                if ( this.ChannelStat_Count.Text != Lang.DSCV_DTS_NEVER && this.ChannelStat_Count.Text != NO_VALUE ) {
                    this.TimesLast1.Visible = false;
                    this.To1.Visible = false;
                    this.ChannelStat.Visible = false;
                    this.At5.Visible = false;
                    this.ChannelStat_Time.Visible = false;
                }
                // The count reads as the localized Lang.DSCV_DTS_NEVER text, with no detail after
                // it.
                this.ChannelStat_Count.Text = Lang.DSCV_DTS_NEVER;
            } else {
                // Changes seen: the detail labels become visible when coming from the placeholder
                // or the Lang.DSCV_DTS_NEVER state. The panel then reads as count and "time(s),
                // last:", then "to" and channel, then "at" and time.
                if ( this.ChannelStat_Count.Text == Lang.DSCV_DTS_NEVER || this.ChannelStat_Count.Text == NO_VALUE ) {
                    this.TimesLast1.Visible = true;
                    this.To1.Visible = true;
                    this.ChannelStat.Visible = true;
                    this.At5.Visible = true;
                    this.ChannelStat_Time.Visible = true;
                }

                // The sign of the secondary channel picks the suffix: Channel 11 with a negative
                // SecondaryChannel gives "11 - 1", a positive one gives "11 + 1", and zero gives
                // "11".
                string modifier = ( 0 == network.SecondaryChannel ? string.Empty : ( 0 > network.SecondaryChannel ? LOWER_MODIFIER : UPPER_MODIFIER ) );
                this.ChannelStat_Count.Text = network.ChannelChangingCount.ToString ();
                this.ChannelStat.Text = string.Format ( CHANNEL_FORMAT, network.Channel, modifier );
                // Time of the last channel change, read from History at LastChannelHistoryIndex;
                // clicking it jumps there through ChannelStat_Time_Click.
                this.ChannelStat_Time.Text = Clock.ToLocalDateTime ( network.History[ network.LastChannelHistoryIndex ].Time ).ToLongTimeString ();
            }

            // Security
            if ( 0 == this.Source.Network.SecurityChangingCount ) {
                // Same hide logic as the channel section, keyed on the security count label.
                if ( this.SecurityStat_Count.Text != Lang.DSCV_DTS_NEVER && this.SecurityStat_Count.Text != NO_VALUE ) {
                    this.TimesLast2.Visible = false;
                    this.To2.Visible = false;
                    this.SecurityStat.Visible = false;
                    this.At6.Visible = false;
                    this.SecurityStat_Time.Visible = false;
                }
                this.SecurityStat_Count.Text = Lang.DSCV_DTS_NEVER;
            } else {
                // Reveals the security detail labels when coming from the placeholder or the
                // Lang.DSCV_DTS_NEVER state.
                if ( this.SecurityStat_Count.Text == Lang.DSCV_DTS_NEVER || this.SecurityStat_Count.Text == NO_VALUE ) {
                    this.TimesLast2.Visible = true;
                    this.To2.Visible = true;
                    this.SecurityStat.Visible = true;
                    this.At6.Visible = true;
                    this.SecurityStat_Time.Visible = true;
                }

                // Shows the count of security changes, the current security text, and the time
                // from History at LastSecurityHistoryIndex.
                this.SecurityStat_Count.Text = network.SecurityChangingCount.ToString ();
                this.SecurityStat.Text = network.Security;
                this.SecurityStat_Time.Text = Clock.ToLocalDateTime ( network.History[ network.LastSecurityHistoryIndex ].Time ).ToLongTimeString ();
            }
        }

        /// <summary>
        /// Puts the eight main summary values back to NO_VALUE, which AdjustSummary later reads as
        /// the reset marker. It also restores default cursors and black text, so first/last seen
        /// look plain and the signal values carry no tone.
        /// </summary>
        private void ResetSummary () {
            this.TotalScans.Text = NO_VALUE;
            this.PresentInScans.Text = NO_VALUE;
            this.FirstSeen.Text = NO_VALUE;
            this.LastSeen.Text = NO_VALUE;
            this.MaxSignal.Text = NO_VALUE;
            this.MinSignal.Text = NO_VALUE;
            this.ChannelStat_Count.Text = NO_VALUE;
            this.SecurityStat_Count.Text = NO_VALUE;
            // The click handlers stay attached; the default cursor just makes the labels not look
            // clickable. The mouse-enter handler also skips underlining FirstSeen and LastSeen
            // while they read NO_VALUE.
            this.FirstSeen.Cursor = Cursors.Default;
            this.LastSeen.Cursor = Cursors.Default;
            this.MaxSignal.ForeColor = Color.Black;
            this.MinSignal.ForeColor = Color.Black;

            // Companion labels are hidden. Their texts are left as they were and are overwritten
            // when AdjustSummary shows them again.
            this.PresentInScans_Percentage.Visible = false;
            this.ChannelStat.Visible = false;
            this.SecurityStat.Visible = false;
            this.MaxSignal_Time.Visible = false;
            this.MinSignal_Time.Visible = false;
            this.ChannelStat_Time.Visible = false;
            this.SecurityStat_Time.Visible = false;
            this.TimesLast1.Visible = false;
            this.TimesLast2.Visible = false;
            this.At1.Visible = false;
            this.At2.Visible = false;
            this.At3.Visible = false;
            this.At4.Visible = false;
            this.At5.Visible = false;
            this.At6.Visible = false;
            this.To1.Visible = false;
            this.To2.Visible = false;
        }

        /// <summary>
        /// Converts a history index to a grid row, because the grid lists the newest entry first.
        /// With 10 entries, index 2 is row 7 and index 9 is row 0. That row is scrolled to the top
        /// of the view and selected.
        /// </summary>
        private void GoToRow ( int index ) {
            int rowIndex = this.Source.Network.History.Count - 1 - index;
            this.Grid.FirstDisplayedScrollingRowIndex = rowIndex;
            this.Grid.Rows[ rowIndex ].Selected = true;
        }

        #endregion


        #region ###	Event handling	######################################################################################## 

        // EVENT HANDLERS: Drop-down list -------------------------------------------------------------------------------

        private void DropDownList_DropDown ( object sender, EventArgs e ) {
            // Opening the list freezes refreshes in UpdateView, so entries are not rebuilt while
            // the user browses them.
            this.IsFrozen = true;
        }

        private void DropDownList_DropDownClosed ( object sender, EventArgs e ) {
            // Closing the list applies whatever UpdateView deferred: a rebuild when new networks
            // arrived, which also refreshes the grid through the reselection, or otherwise a plain
            // refresh if any updates were counted.
            this.IsFrozen = false;
            if ( this.ListChanged ) {
                this.UpdateDropDownList ();
            } else if ( 0 != this.Updates ) {
                this.UpdateInformation ();
            }
        }

        private void DropDownList_SelectedIndexChanged ( object sender, EventArgs e ) {
            // The index is -1 when the list has been cleared or nothing is selected, and the
            // handler does nothing then.
            int index = this.DropDownList.SelectedIndex;
            if ( index != -1 ) {
                // The entry is read from the drop-down itself, since Items may have been sorted
                // again after the list was filled. Picking the same network again leaves
                // SourceChanged false, so the grid keeps its scroll and selection.
                if ( !this.DropDownList.Items[ index ].Equals ( this.Source ) ) {
                    this.Source = (Item)this.DropDownList.Items[ index ];
                    this.SourceChanged = true;
                }

                // Runs even when the same network is picked again, bringing grid and summary up to
                // date.
                this.UpdateInformation ();
                // Mirrors the choice in the main view by the network's Key. If that raises
                // NetworkSelected, DiscoverView_NetworkSelected finds the entry already selected
                // and does nothing.
                DiscoverView.Instance.SelectRow ( this.Source.Network.Key, true );
            }
        }

        // EVENT HANDLERS: Grid -----------------------------------------------------------------------------------------

        private void Grid_CellValueNeeded ( object sender, DataGridViewCellValueEventArgs e ) {
            // Virtual mode asks for each cell's value here whenever it needs it, such as for
            // painting. No Source, or a row index outside the history, yields an empty cell.
            Network network = this.Source?.Network;
            if ( null == network || 0 > e.RowIndex || network.History.Count - 1 < e.RowIndex ) {
                e.Value = string.Empty;
                return;
            }

            // Row 0 maps to the last History entry: with 10 entries, row 0 reads History[9] and
            // row 9 reads History[0].
            Network.HistoryEntry entry = network.History[ network.History.Count - 1 - e.RowIndex ];
            switch ( e.ColumnIndex ) {
                case TIME_COLUMN:
                    // Age of the entry against Clock.Now. Below 2 s it reads as now, and from 2 s
                    // up to 10 s as seconds ago (7.4 s shows 7). Older entries show a clock time,
                    // and so does a negative age, which falls through to the same branches.
                    TimeSpan span = Clock.Now - entry.Time;
                    if ( TimeSpan.Zero <= span && span < TimeSpan.FromSeconds ( 2 ) ) {
                        e.Value = Lang.GLOB_NOW;
                    } else if ( TimeSpan.FromSeconds ( 2 ) <= span && span < TimeSpan.FromSeconds ( 10 ) ) {
                        e.Value = string.Format ( Lang.DSCV_DTS_TIME_FORMAT, span.Seconds, Lang.GLOB_S_SEC, Lang.GLOB_AGO );
                    } else if ( e.RowIndex == this.DatePreviewTimeCell.RowIndex && e.ColumnIndex == this.DatePreviewTimeCell.ColumnIndex ) {
                        e.Value = Clock.ToLocalDateTime ( entry.Time ).ToString ();
                    } else {
                        e.Value = Clock.ToLocalDateTime ( entry.Time ).ToLongTimeString ();
                    }
                    break;
                case SIGNAL_COLUMN:
                    // Entries whose Signal equals -96 show the NO_VALUE dash in the signal,
                    // channel and security columns alike.
                    if ( -96 == entry.Signal ) {
                        e.Value = NO_VALUE;
                    } else {
                        // The "#0" format gives at least one digit and no decimal places.
                        e.Value = entry.Signal.ToString ( "#0" );
                    }
                    break;
                case CHANNEL_COLUMN:
                    if ( -96 == entry.Signal ) {
                        // The same dash as NO_VALUE, written as a literal.
                        e.Value = "-";
                    } else {
                        // Same channel text as the summary: the number plus " - 1", " + 1" or
                        // nothing, depending on the sign of SecondaryChannel.
                        string modifier = ( 0 == entry.SecondaryChannel ? string.Empty : ( 0 > entry.SecondaryChannel ? LOWER_MODIFIER : UPPER_MODIFIER ) );
                        e.Value = string.Format ( CHANNEL_FORMAT, entry.Channel, modifier );
                    }
                    break;
                case SECURITY_COLUMN:
                    if ( -96 == entry.Signal ) {
                        e.Value = NO_VALUE;
                    } else {
                        e.Value = entry.Security;
                    }
                    break;
            }
        }

        /// <summary>
        /// Hovering a data cell in the time column records it and repaints the grid, so
        /// CellValueNeeded shows that cell with its full date. Header cells have row -1 and are
        /// ignored.
        /// </summary>
        private void Grid_CellMouseEnter ( object sender, DataGridViewCellEventArgs e ) {
            if ( 0 <= e.RowIndex ) {
                if ( e.ColumnIndex == TIME_COLUMN ) {
                    this.DatePreviewTimeCell = e;
                    this.Grid.Invalidate ();
                }
            }
        }

        /// <summary>
        /// Leaving resets the record to (-1, -1), which matches no data cell, and repaints so the
        /// cell returns to the long time string.
        /// </summary>
        private void Grid_CellMouseLeave ( object sender, DataGridViewCellEventArgs e ) {
            if ( 0 <= e.RowIndex ) {
                if ( e.ColumnIndex == TIME_COLUMN ) {
                    this.DatePreviewTimeCell = new DataGridViewCellEventArgs ( -1, -1 );
                    this.Grid.Invalidate ();
                }
            }
        }

        // EVENT HANDLERS: Summary --------------------------------------------------------------------------------------

        private void FirstSeen_Click ( object sender, EventArgs e ) {
            // Each clickable summary time jumps to its history entry through GoToRow; without a
            // Source the click is ignored.
            if ( null != this.Source ) {
                this.GoToRow ( this.Source.Network.FirstTimeHistoryIndex );
            }
        }

        private void LastSeen_Click ( object sender, EventArgs e ) {
            if ( null != this.Source ) {
                this.GoToRow ( this.Source.Network.LastTimeHistoryIndex );
            }
        }

        private void MaxSignal_Time_Click ( object sender, EventArgs e ) {
            if ( null != this.Source ) {
                // Uses the same index that AdjustSummary read for MaxSignal_Time, so the jump
                // lands on the row whose time the label shows.
                this.GoToRow ( this.Source.Network.MaxSignalHistoryIndex );
            }
        }

        private void MinSignal_Time_Click ( object sender, EventArgs e ) {
            if ( null != this.Source ) {
                this.GoToRow ( this.Source.Network.MinSignalHistoryIndex );
            }
        }

        private void ChannelStat_Time_Click ( object sender, EventArgs e ) {
            if ( null != this.Source ) {
                // Lands on the entry of the last channel change, the one ChannelStat_Time
                // displays.
                this.GoToRow ( this.Source.Network.LastChannelHistoryIndex );
            }
        }

        private void SecurityStat_Time_Click ( object sender, EventArgs e ) {
            if ( null != this.Source ) {
                this.GoToRow ( this.Source.Network.LastSecurityHistoryIndex );
            }
        }

        /// <summary>
        /// Link-style hover for the clickable times: bold plus underline, skipped while the label
        /// reads NO_VALUE. Each enter builds a new Font from the current one.
        /// </summary>
        private void TimeLabel_MouseEnter ( object sender, EventArgs e ) {
            Label label = sender as Label;
            if ( label.Text != NO_VALUE ) {
                label.Font = new Font ( label.Font, ( FontStyle.Bold | FontStyle.Underline ) );
            }
        }

        /// <summary>
        /// Restores plain bold, the style that all six clickable time labels get in
        /// InitializeComponent.
        /// </summary>
        private void TimeLabel_MouseLeave ( object sender, EventArgs e ) {
            ( sender as Label ).Font = new Font ( ( sender as Label ).Font, FontStyle.Bold );
        }

        // EVENT HANDLERS: Other ----------------------------------------------------------------------------------------

        private void DiscoverView_NetworkSelected ( object sender, NetworkEventArgs e ) {
            // Wraps the network so the drop-down can be searched with Item.Equals, that is, by
            // BSSID and SSID text.
            Item item = new Item ( e.Network );
            // Acts only when the network is listed and is not already the selected entry; a
            // network not yet merged by UpdateView is ignored.
            if ( this.DropDownList.Items.Contains ( item ) && !( this.DropDownList.SelectedItem as Item ).Equals ( item ) ) {
                // Setting the index raises SelectedIndexChanged, which loads the network into the
                // grid and summary. The index is taken from the drop-down itself, since Items may
                // have been sorted again after the list was filled.
                this.DropDownList.SelectedIndex = this.DropDownList.Items.IndexOf ( item );
            }
        }

        /// <summary>
        /// Repaints the time column so relative ages advance even without new scans; the check
        /// skips the call while the grid has no columns.
        /// </summary>
        private void Clock_Tick ( object sender, EventArgs e ) {
            if ( 0 != this.Grid.ColumnCount ) {
                this.Grid.InvalidateColumn ( TIME_COLUMN );
            }
        }
        #endregion

        #region ###	Designer	############################################################################################

        #region ###	Fields 	#################################################################################################

        /// <summary>
        /// Dashed dividers between the summary sections.
        /// </summary>
        private Controls.Separator Line1;
        private Controls.Separator Line2;
        private Controls.Separator Line3;
        private Controls.Separator Line4;

        /// <summary>
        /// Components container, released by Dispose.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel InnerLayout;
        /// <summary>
        /// Non-editable list of Items; its open and close events drive IsFrozen.
        /// </summary>
        private ComboBox DropDownList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// The history grid, run in virtual mode with one row per history entry of Source.
        /// </summary>
        private DoubleBuferedDataGridView Grid;
        private GroupBox Summary;
        private TableLayoutPanel SummaryLayout;
        /// <summary>
        /// Header labels are the captions in the summary's left column; the FlowPanels hold the
        /// value labels in the right column.
        /// </summary>
        private Label Header8;
        private Label Header1;
        private Label Header7;
        private FlowLayoutPanel FlowPanel6;
        /// <summary>
        /// SecurityStat_Count and ChannelStat_Count hold a number, NO_VALUE or Lang.DSCV_DTS_NEVER.
        /// AdjustSummary reads those three states back to decide which detail labels to show or
        /// hide.
        /// </summary>
        private Label SecurityStat_Count;
        private Label TimesLast2;
        private Label To2;
        private Label SecurityStat;
        private Label At6;
        private Label SecurityStat_Time;
        private FlowLayoutPanel FlowPanel5;
        private Label ChannelStat_Count;
        private Label TimesLast1;
        private Label To1;
        private Label ChannelStat;
        private Label At5;
        private Label ChannelStat_Time;
        private FlowLayoutPanel FlowPanel4;
        private Label MinSignal;
        private Label At4;
        private Label MinSignal_Time;
        private FlowLayoutPanel FlowPanel3;
        private Label MaxSignal;
        private Label At3;
        private Label MaxSignal_Time;
        private FlowLayoutPanel FlowPanel2;
        private Label PresentInScans;
        /// <summary>
        /// Percentage shown beside the presence count, hidden while the summary is reset.
        /// </summary>
        private Label PresentInScans_Percentage;
        private FlowLayoutPanel FlowPanel1;
        private Label TotalScans;
        private Label Header2;
        private Label Header6;
        private Label Header5;
        private FlowLayoutPanel FlowPanel8;
        private Label At2;
        private Label LastSeen;
        private FlowLayoutPanel FlowPanel7;
        private Label At1;
        private Label FirstSeen;
        private Label Header4;
        private Label Header3;
        /// <summary>
        /// The AddRange call in InitializeComponent, not this declaration order, sets the column
        /// order that the *_COLUMN constants follow.
        /// </summary>
        private DataGridViewTextBoxColumn SecurityColumn;
        private DataGridViewTextBoxColumn ChannelColumn;
        private DataGridViewTextBoxColumn SignalColumn;
        private DataGridViewTextBoxColumn TimeColumn;

        #endregion

        #region ###	Methods, Protected	#######################################################################################

        /// <summary>
        /// Releases the components container when disposing explicitly, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose ( bool disposing ) {
            if ( disposing && ( this.components != null ) ) {
                this.components.Dispose ();
            }
            base.Dispose ( disposing );
        }

        #endregion

        #region ###	Methods, Private	########################################################################################

        /// <summary>
        /// Builds and arranges the child controls, with layout suspended during setup and resumed
        /// at the end. The constructor overwrites the captions and placeholder texts right after
        /// this returns.
        /// </summary>
        private void InitializeComponent () {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle ();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle ();
            InnerLayout = new TableLayoutPanel ();
            DropDownList = new ComboBox ();
            Grid = new DoubleBuferedDataGridView ();
            TimeColumn = new DataGridViewTextBoxColumn ();
            SignalColumn = new DataGridViewTextBoxColumn ();
            ChannelColumn = new DataGridViewTextBoxColumn ();
            SecurityColumn = new DataGridViewTextBoxColumn ();
            Summary = new GroupBox ();
            SummaryLayout = new TableLayoutPanel ();
            Line4 = new Controls.Separator();
            Line3 = new Controls.Separator();
            Line2 = new Controls.Separator();
            FlowPanel8 = new FlowLayoutPanel ();
            At2 = new Label ();
            LastSeen = new Label ();
            FlowPanel7 = new FlowLayoutPanel ();
            At1 = new Label ();
            FirstSeen = new Label ();
            Header4 = new Label ();
            Header3 = new Label ();
            Header8 = new Label ();
            Header1 = new Label ();
            Header7 = new Label ();
            FlowPanel6 = new FlowLayoutPanel ();
            SecurityStat_Count = new Label ();
            TimesLast2 = new Label ();
            To2 = new Label ();
            SecurityStat = new Label ();
            At6 = new Label ();
            SecurityStat_Time = new Label ();
            FlowPanel5 = new FlowLayoutPanel ();
            ChannelStat_Count = new Label ();
            TimesLast1 = new Label ();
            To1 = new Label ();
            ChannelStat = new Label ();
            At5 = new Label ();
            ChannelStat_Time = new Label ();
            FlowPanel4 = new FlowLayoutPanel ();
            MinSignal = new Label ();
            At4 = new Label ();
            MinSignal_Time = new Label ();
            FlowPanel3 = new FlowLayoutPanel ();
            MaxSignal = new Label ();
            At3 = new Label ();
            MaxSignal_Time = new Label ();
            FlowPanel2 = new FlowLayoutPanel ();
            PresentInScans = new Label ();
            PresentInScans_Percentage = new Label ();
            FlowPanel1 = new FlowLayoutPanel ();
            TotalScans = new Label ();
            Header2 = new Label ();
            Header6 = new Label ();
            Header5 = new Label ();
            Line1 = new Controls.Separator();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn ();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn ();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn ();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn ();
            // Layout is suspended on the containers while properties are set, so each is laid out
            // once when resumed at the end.
            InnerLayout.SuspendLayout ();
            ( (ISupportInitialize)Grid ).BeginInit ();
            Summary.SuspendLayout ();
            SummaryLayout.SuspendLayout ();
            FlowPanel8.SuspendLayout ();
            FlowPanel7.SuspendLayout ();
            FlowPanel6.SuspendLayout ();
            FlowPanel5.SuspendLayout ();
            FlowPanel4.SuspendLayout ();
            FlowPanel3.SuspendLayout ();
            FlowPanel2.SuspendLayout ();
            FlowPanel1.SuspendLayout ();
            SuspendLayout ();
            // 
            // InnerLayout
            // 
            InnerLayout.ColumnCount = 4;
            // Four columns: a 5-pixel left margin, 70 percent for the grid, 30 percent for the
            // summary and a 6-pixel right margin.
            InnerLayout.ColumnStyles.Add ( new ColumnStyle ( SizeType.Absolute, 5F ) );
            InnerLayout.ColumnStyles.Add ( new ColumnStyle ( SizeType.Percent, 70F ) );
            InnerLayout.ColumnStyles.Add ( new ColumnStyle ( SizeType.Percent, 30F ) );
            InnerLayout.ColumnStyles.Add ( new ColumnStyle ( SizeType.Absolute, 6F ) );
            // The drop-down sits above the grid in column 1; the summary shares row 2 with the
            // grid, in column 2.
            InnerLayout.Controls.Add ( DropDownList, 1, 1 );
            InnerLayout.Controls.Add ( Grid, 1, 2 );
            InnerLayout.Controls.Add ( Summary, 2, 2 );
            InnerLayout.Dock = DockStyle.Fill;
            InnerLayout.Location = new Point ( 0, 0 );
            InnerLayout.Margin = new Padding ( 5 );
            InnerLayout.Name = "InnerLayout";
            InnerLayout.RowCount = 4;
            // Rows: a 5 px top margin, an auto-sized row for the drop-down, the filling row for
            // grid and summary, then fixed 5 px and 20 px rows.
            InnerLayout.RowStyles.Add ( new RowStyle ( SizeType.Absolute, 5F ) );
            InnerLayout.RowStyles.Add ( new RowStyle () );
            InnerLayout.RowStyles.Add ( new RowStyle ( SizeType.Percent, 100F ) );
            InnerLayout.RowStyles.Add ( new RowStyle ( SizeType.Absolute, 5F ) );
            InnerLayout.RowStyles.Add ( new RowStyle ( SizeType.Absolute, 20F ) );
            InnerLayout.Size = new Size ( 769, 505 );
            InnerLayout.TabIndex = 0;
            // 
            // DropDownList
            // 
            DropDownList.BackColor = SystemColors.Window;
            DropDownList.Dock = DockStyle.Left;
            // The DropDownList style makes the combo non-editable, so text cannot be typed into it
            // and entries can only be picked.
            DropDownList.DropDownStyle = ComboBoxStyle.DropDownList;
            DropDownList.FormattingEnabled = true;
            DropDownList.Location = new Point ( 8, 8 );
            DropDownList.Name = "DropDownList";
            DropDownList.Size = new Size ( 365, 23 );
            DropDownList.TabIndex = 0;
            // DropDown and DropDownClosed toggle IsFrozen; SelectedIndexChanged loads the chosen
            // network.
            DropDownList.DropDown += DropDownList_DropDown;
            DropDownList.SelectedIndexChanged += DropDownList_SelectedIndexChanged;
            DropDownList.DropDownClosed += DropDownList_DropDownClosed;
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeColumns = false;
            Grid.AllowUserToResizeRows = false;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.BorderStyle = BorderStyle.Fixed3D;
            Grid.CausesValidation = false;
            // Copying cells to the clipboard is turned off.
            Grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Header style: centered and control-colored, with selection colors equal to the
            // normal ones, so headers show no highlight.
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new Padding ( 0, 5, 0, 5 );
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // This order fixes the column indexes used by TIME_COLUMN through SECURITY_COLUMN.
            Grid.Columns.AddRange ( new DataGridViewColumn[] { TimeColumn, SignalColumn, ChannelColumn, SecurityColumn } );
            // Data cells are centered; selected rows use a blue background with window-colored
            // text.
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb ( ( (int)( ( (byte)( 70 ) ) ) ), ( (int)( ( (byte)( 110 ) ) ) ), ( (int)( ( (byte)( 170 ) ) ) ) );
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            Grid.DefaultCellStyle = dataGridViewCellStyle2;
            Grid.Dock = DockStyle.Fill;
            Grid.EnableHeadersVisualStyles = false;
            Grid.GridColor = SystemColors.ControlLight;
            Grid.Location = new Point ( 8, 37 );
            // One full row is selected at a time; UpdateInformation finds it with
            // GetFirstRow(Selected) and shifts it.
            Grid.MultiSelect = false;
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.ScrollBars = ScrollBars.Vertical;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new Size ( 524, 460 );
            Grid.StandardTab = true;
            Grid.TabIndex = 1;
            // Virtual mode: rows store no values and RowCount alone sets how many exist. That is
            // why UpdateInformation sets RowCount and CellValueNeeded supplies each value.
            Grid.VirtualMode = true;
            // Hover tracking for the full-date preview, and the value source for every cell.
            Grid.CellMouseEnter += Grid_CellMouseEnter;
            Grid.CellMouseLeave += Grid_CellMouseLeave;
            Grid.CellValueNeeded += Grid_CellValueNeeded;
            // 
            // TimeColumn
            // 
            TimeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Placeholder header, replaced by the localized text in the constructor.
            TimeColumn.HeaderText = "Time";
            TimeColumn.MinimumWidth = 100;
            TimeColumn.Name = "TimeColumn";
            TimeColumn.ReadOnly = true;
            TimeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // SignalColumn
            // 
            SignalColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SignalColumn.HeaderText = "Signal";
            SignalColumn.MinimumWidth = 100;
            SignalColumn.Name = "SignalColumn";
            SignalColumn.ReadOnly = true;
            SignalColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ChannelColumn
            // 
            ChannelColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ChannelColumn.HeaderText = "Channel";
            ChannelColumn.MinimumWidth = 100;
            ChannelColumn.Name = "ChannelColumn";
            ChannelColumn.ReadOnly = true;
            ChannelColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // SecurityColumn
            // 
            SecurityColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SecurityColumn.HeaderText = "Security mode";
            SecurityColumn.MinimumWidth = 100;
            SecurityColumn.Name = "SecurityColumn";
            SecurityColumn.ReadOnly = true;
            SecurityColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Summary
            // 
            Summary.Controls.Add ( SummaryLayout );
            Summary.Dock = DockStyle.Fill;
            Summary.Location = new Point ( 538, 36 );
            Summary.Margin = new Padding ( 3, 2, 1, 2 );
            Summary.Name = "Summary";
            Summary.Size = new Size ( 223, 462 );
            Summary.TabIndex = 13;
            Summary.TabStop = false;
            Summary.Text = "Summary";
            // 
            // SummaryLayout
            // 
            SummaryLayout.BackColor = SystemColors.Window;
            SummaryLayout.ColumnCount = 2;
            // Captions take 45 percent of the width and values 55 percent.
            SummaryLayout.ColumnStyles.Add ( new ColumnStyle ( SizeType.Percent, 45F ) );
            SummaryLayout.ColumnStyles.Add ( new ColumnStyle ( SizeType.Percent, 55F ) );
            // Row map: 0 total scans, 1 presence, 2 divider, 3 first seen, 4 last seen, 5 divider,
            // 6 max signal, 7 min signal, 8 divider, 9 channel changes, 10 divider, 11 security
            // changes; row 12 is the filler.
            SummaryLayout.Controls.Add ( Line4, 0, 10 );
            SummaryLayout.Controls.Add ( Line3, 0, 8 );
            SummaryLayout.Controls.Add ( Line2, 0, 5 );
            SummaryLayout.Controls.Add ( FlowPanel8, 1, 4 );
            SummaryLayout.Controls.Add ( FlowPanel7, 1, 3 );
            SummaryLayout.Controls.Add ( Header4, 0, 4 );
            SummaryLayout.Controls.Add ( Header3, 0, 3 );
            SummaryLayout.Controls.Add ( Header8, 0, 11 );
            SummaryLayout.Controls.Add ( Header1, 0, 0 );
            SummaryLayout.Controls.Add ( Header7, 0, 9 );
            SummaryLayout.Controls.Add ( FlowPanel6, 1, 11 );
            SummaryLayout.Controls.Add ( FlowPanel5, 1, 9 );
            SummaryLayout.Controls.Add ( FlowPanel4, 1, 7 );
            SummaryLayout.Controls.Add ( FlowPanel3, 1, 6 );
            SummaryLayout.Controls.Add ( FlowPanel2, 1, 1 );
            SummaryLayout.Controls.Add ( FlowPanel1, 1, 0 );
            SummaryLayout.Controls.Add ( Header2, 0, 1 );
            SummaryLayout.Controls.Add ( Header6, 0, 7 );
            SummaryLayout.Controls.Add ( Header5, 0, 6 );
            SummaryLayout.Controls.Add ( Line1, 0, 2 );
            SummaryLayout.Dock = DockStyle.Fill;
            SummaryLayout.Location = new Point ( 3, 19 );
            SummaryLayout.Name = "SummaryLayout";
            SummaryLayout.RowCount = 13;
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            SummaryLayout.RowStyles.Add ( new RowStyle () );
            // The last row takes the remaining height, keeping the summary rows packed at the top.
            SummaryLayout.RowStyles.Add ( new RowStyle ( SizeType.Percent, 100F ) );
            SummaryLayout.Size = new Size ( 217, 440 );
            SummaryLayout.TabIndex = 0;
            // 
            // Line4
            // 
            Line4.BackColor = SystemColors.Window;
            // The divider spans both columns of its row.
            SummaryLayout.SetColumnSpan ( Line4, 2 );
            Line4.Cursor = Cursors.Default;
            // Drawn dashed with a one-to-one dash pattern in light gray.
            Line4.Dashed = true;
            Line4.DashPattern = new float[] { 1F, 1F };
            Line4.Dock = DockStyle.Fill;
            Line4.Font = new Font ( "Segoe UI Semibold", 9F );
            Line4.ForeColor = Color.LightGray;
            Line4.Location = new Point ( 5, 203 );
            Line4.Margin = new Padding ( 5 );
            Line4.MinimumSize = new Size ( 1, 1 );
            Line4.Name = "Line4";
            Line4.Size = new Size ( 207, 1 );
            Line4.TabIndex = 19;
            // 
            // Line3
            // 
            Line3.BackColor = SystemColors.Window;
            SummaryLayout.SetColumnSpan ( Line3, 2 );
            Line3.Cursor = Cursors.Default;
            Line3.Dashed = true;
            Line3.DashPattern = new float[] { 1F, 1F };
            Line3.Dock = DockStyle.Fill;
            Line3.Font = new Font ( "Segoe UI Semibold", 9F );
            Line3.ForeColor = Color.LightGray;
            Line3.Location = new Point ( 5, 147 );
            Line3.Margin = new Padding ( 5 );
            Line3.MinimumSize = new Size ( 1, 1 );
            Line3.Name = "Line3";
            Line3.Size = new Size ( 207, 1 );
            Line3.TabIndex = 18;
            // 
            // Line2
            // 
            Line2.BackColor = SystemColors.Window;
            SummaryLayout.SetColumnSpan ( Line2, 2 );
            Line2.Cursor = Cursors.Default;
            Line2.Dashed = true;
            Line2.DashPattern = new float[] { 1F, 1F };
            Line2.Dock = DockStyle.Fill;
            Line2.Font = new Font ( "Segoe UI Semibold", 9F );
            Line2.ForeColor = Color.LightGray;
            Line2.Location = new Point ( 5, 76 );
            Line2.Margin = new Padding ( 5 );
            Line2.MinimumSize = new Size ( 1, 1 );
            Line2.Name = "Line2";
            Line2.Size = new Size ( 207, 1 );
            Line2.TabIndex = 17;
            // 
            // FlowPanel8
            // 
            FlowPanel8.AutoSize = true;
            FlowPanel8.BackColor = SystemColors.Window;
            FlowPanel8.Controls.Add ( At2 );
            FlowPanel8.Controls.Add ( LastSeen );
            FlowPanel8.Dock = DockStyle.Fill;
            FlowPanel8.Location = new Point ( 97, 56 );
            FlowPanel8.Margin = new Padding ( 0 );
            FlowPanel8.Name = "FlowPanel8";
            FlowPanel8.Size = new Size ( 120, 15 );
            FlowPanel8.TabIndex = 15;
            // 
            // At2
            // 
            At2.AutoSize = true;
            At2.Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            At2.ForeColor = Color.Black;
            At2.Location = new Point ( 0, 0 );
            At2.Margin = new Padding ( 0 );
            At2.Name = "At2";
            At2.Size = new Size ( 17, 15 );
            At2.TabIndex = 11;
            At2.Text = "at";
            At2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LastSeen
            // 
            LastSeen.AutoSize = true;
            // The hand cursor marks the time as clickable; ResetSummary switches it to the default
            // cursor until data arrives.
            LastSeen.Cursor = Cursors.Hand;
            FlowPanel8.SetFlowBreak ( LastSeen, true );
            LastSeen.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            LastSeen.ForeColor = Color.Black;
            LastSeen.Location = new Point ( 17, 0 );
            LastSeen.Margin = new Padding ( 0 );
            LastSeen.Name = "LastSeen";
            LastSeen.Size = new Size ( 55, 15 );
            LastSeen.TabIndex = 10;
            // Design-time text; ResetSummary in the constructor replaces it with NO_VALUE.
            LastSeen.Text = "00:00:00";
            LastSeen.TextAlign = ContentAlignment.MiddleLeft;
            // A click jumps the grid to the entry at LastTimeHistoryIndex; the enter and leave
            // handlers add and remove the underline.
            LastSeen.Click += LastSeen_Click;
            LastSeen.MouseEnter += TimeLabel_MouseEnter;
            LastSeen.MouseLeave += TimeLabel_MouseLeave;
            // 
            // FlowPanel7
            // 
            FlowPanel7.AutoSize = true;
            FlowPanel7.BackColor = SystemColors.Window;
            FlowPanel7.Controls.Add ( At1 );
            FlowPanel7.Controls.Add ( FirstSeen );
            FlowPanel7.Dock = DockStyle.Fill;
            FlowPanel7.Location = new Point ( 97, 41 );
            FlowPanel7.Margin = new Padding ( 0 );
            FlowPanel7.Name = "FlowPanel7";
            FlowPanel7.Size = new Size ( 120, 15 );
            FlowPanel7.TabIndex = 14;
            // 
            // At1
            // 
            At1.AutoSize = true;
            At1.Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            At1.ForeColor = Color.Black;
            At1.Location = new Point ( 0, 0 );
            At1.Margin = new Padding ( 0 );
            At1.Name = "At1";
            At1.Size = new Size ( 17, 15 );
            At1.TabIndex = 11;
            At1.Text = "at";
            At1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FirstSeen
            // 
            FirstSeen.AutoSize = true;
            FirstSeen.Cursor = Cursors.Hand;
            FlowPanel7.SetFlowBreak ( FirstSeen, true );
            FirstSeen.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            FirstSeen.ForeColor = Color.Black;
            FirstSeen.Location = new Point ( 17, 0 );
            FirstSeen.Margin = new Padding ( 0 );
            FirstSeen.Name = "FirstSeen";
            FirstSeen.Size = new Size ( 55, 15 );
            FirstSeen.TabIndex = 10;
            FirstSeen.Text = "00:00:00";
            FirstSeen.TextAlign = ContentAlignment.MiddleLeft;
            // A click jumps the grid to the entry at FirstTimeHistoryIndex.
            FirstSeen.Click += FirstSeen_Click;
            FirstSeen.MouseEnter += TimeLabel_MouseEnter;
            FirstSeen.MouseLeave += TimeLabel_MouseLeave;
            // 
            // Header4
            // 
            Header4.AutoSize = true;
            Header4.Location = new Point ( 5, 56 );
            Header4.Margin = new Padding ( 5, 0, 0, 0 );
            Header4.Name = "Header4";
            Header4.Size = new Size ( 58, 15 );
            Header4.TabIndex = 13;
            Header4.Text = "Last seen:";
            // 
            // Header3
            // 
            Header3.AutoSize = true;
            Header3.Location = new Point ( 5, 41 );
            Header3.Margin = new Padding ( 5, 0, 0, 0 );
            Header3.Name = "Header3";
            Header3.Size = new Size ( 59, 15 );
            Header3.TabIndex = 12;
            Header3.Text = "First seen:";
            // 
            // Header8
            // 
            Header8.AutoSize = true;
            Header8.Location = new Point ( 5, 209 );
            Header8.Margin = new Padding ( 5, 0, 0, 0 );
            Header8.Name = "Header8";
            Header8.Size = new Size ( 75, 30 );
            Header8.TabIndex = 3;
            Header8.Text = "Security was changed:";
            // 
            // Header1
            // 
            Header1.AutoSize = true;
            Header1.Location = new Point ( 5, 0 );
            Header1.Margin = new Padding ( 5, 0, 0, 0 );
            Header1.Name = "Header1";
            Header1.Size = new Size ( 68, 15 );
            Header1.TabIndex = 4;
            Header1.Text = "Total scans:";
            // 
            // Header7
            // 
            Header7.AutoSize = true;
            Header7.Location = new Point ( 5, 153 );
            Header7.Margin = new Padding ( 5, 0, 0, 0 );
            Header7.Name = "Header7";
            Header7.Size = new Size ( 77, 30 );
            Header7.TabIndex = 2;
            Header7.Text = "Channel was changed:";
            // 
            // FlowPanel6
            // 
            FlowPanel6.AutoSize = true;
            // The flow order, with breaks after TimesLast2, SecurityStat and SecurityStat_Time,
            // lays the panel out as three lines: count and "time(s), last:", then "to" plus the
            // security text, then "at" plus the time.
            FlowPanel6.BackColor = SystemColors.Window;
            FlowPanel6.Controls.Add ( SecurityStat_Count );
            FlowPanel6.Controls.Add ( TimesLast2 );
            FlowPanel6.Controls.Add ( To2 );
            FlowPanel6.Controls.Add ( SecurityStat );
            FlowPanel6.Controls.Add ( At6 );
            FlowPanel6.Controls.Add ( SecurityStat_Time );
            FlowPanel6.Dock = DockStyle.Fill;
            FlowPanel6.Location = new Point ( 97, 209 );
            FlowPanel6.Margin = new Padding ( 0 );
            FlowPanel6.Name = "FlowPanel6";
            FlowPanel6.Size = new Size ( 120, 45 );
            FlowPanel6.TabIndex = 11;
            // 
            // SecurityStat_Count
            // 
            SecurityStat_Count.AutoSize = true;
            SecurityStat_Count.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            SecurityStat_Count.Location = new Point ( 0, 0 );
            SecurityStat_Count.Margin = new Padding ( 0 );
            SecurityStat_Count.Name = "SecurityStat_Count";
            SecurityStat_Count.Size = new Size ( 14, 15 );
            SecurityStat_Count.TabIndex = 29;
            // Design-time value; ResetSummary shows NO_VALUE here and AdjustSummary a count or
            // Lang.DSCV_DTS_NEVER.
            SecurityStat_Count.Text = "0";
            SecurityStat_Count.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TimesLast2
            // 
            TimesLast2.AutoSize = true;
            FlowPanel6.SetFlowBreak ( TimesLast2, true );
            TimesLast2.Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            TimesLast2.Location = new Point ( 14, 0 );
            TimesLast2.Margin = new Padding ( 0 );
            TimesLast2.Name = "TimesLast2";
            TimesLast2.Size = new Size ( 71, 15 );
            TimesLast2.TabIndex = 30;
            TimesLast2.Text = "time(s), last:";
            TimesLast2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // To2
            // 
            To2.AutoSize = true;
            To2.Location = new Point ( 0, 15 );
            To2.Margin = new Padding ( 0 );
            To2.Name = "To2";
            To2.Size = new Size ( 18, 15 );
            To2.TabIndex = 25;
            To2.Text = "to";
            To2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SecurityStat
            // 
            SecurityStat.AutoSize = true;
            FlowPanel6.SetFlowBreak ( SecurityStat, true );
            SecurityStat.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            SecurityStat.Location = new Point ( 18, 15 );
            SecurityStat.Margin = new Padding ( 0 );
            SecurityStat.Name = "SecurityStat";
            SecurityStat.Size = new Size ( 59, 15 );
            SecurityStat.TabIndex = 26;
            SecurityStat.Text = "unknown";
            SecurityStat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // At6
            // 
            At6.AutoSize = true;
            At6.Location = new Point ( 0, 30 );
            At6.Margin = new Padding ( 0 );
            At6.Name = "At6";
            At6.Size = new Size ( 17, 15 );
            At6.TabIndex = 27;
            At6.Text = "at";
            At6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SecurityStat_Time
            // 
            SecurityStat_Time.AutoSize = true;
            SecurityStat_Time.Cursor = Cursors.Hand;
            FlowPanel6.SetFlowBreak ( SecurityStat_Time, true );
            SecurityStat_Time.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            SecurityStat_Time.Location = new Point ( 17, 30 );
            SecurityStat_Time.Margin = new Padding ( 0 );
            SecurityStat_Time.Name = "SecurityStat_Time";
            SecurityStat_Time.Size = new Size ( 55, 15 );
            SecurityStat_Time.TabIndex = 28;
            SecurityStat_Time.Text = "00:00:00";
            SecurityStat_Time.TextAlign = ContentAlignment.MiddleLeft;
            // A click jumps to the entry at LastSecurityHistoryIndex.
            SecurityStat_Time.Click += SecurityStat_Time_Click;
            SecurityStat_Time.MouseEnter += TimeLabel_MouseEnter;
            SecurityStat_Time.MouseLeave += TimeLabel_MouseLeave;
            // 
            // FlowPanel5
            // 
            FlowPanel5.AutoSize = true;
            FlowPanel5.BackColor = SystemColors.Window;
            // Same three-line layout as FlowPanel6, for channel changes: count and "time(s),
            // last:", then "to" plus channel, then "at" plus time.
            FlowPanel5.Controls.Add ( ChannelStat_Count );
            FlowPanel5.Controls.Add ( TimesLast1 );
            FlowPanel5.Controls.Add ( To1 );
            FlowPanel5.Controls.Add ( ChannelStat );
            FlowPanel5.Controls.Add ( At5 );
            FlowPanel5.Controls.Add ( ChannelStat_Time );
            FlowPanel5.Dock = DockStyle.Fill;
            FlowPanel5.Location = new Point ( 97, 153 );
            FlowPanel5.Margin = new Padding ( 0 );
            FlowPanel5.Name = "FlowPanel5";
            FlowPanel5.Size = new Size ( 120, 45 );
            FlowPanel5.TabIndex = 10;
            // 
            // ChannelStat_Count
            // 
            ChannelStat_Count.AutoSize = true;
            ChannelStat_Count.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            ChannelStat_Count.Location = new Point ( 0, 0 );
            ChannelStat_Count.Margin = new Padding ( 0 );
            ChannelStat_Count.Name = "ChannelStat_Count";
            ChannelStat_Count.Size = new Size ( 14, 15 );
            ChannelStat_Count.TabIndex = 23;
            ChannelStat_Count.Text = "0";
            ChannelStat_Count.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TimesLast1
            // 
            TimesLast1.AutoSize = true;
            FlowPanel5.SetFlowBreak ( TimesLast1, true );
            TimesLast1.Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            TimesLast1.Location = new Point ( 14, 0 );
            TimesLast1.Margin = new Padding ( 0 );
            TimesLast1.Name = "TimesLast1";
            TimesLast1.Size = new Size ( 71, 15 );
            TimesLast1.TabIndex = 24;
            TimesLast1.Text = "time(s), last:";
            TimesLast1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // To1
            // 
            To1.AutoSize = true;
            To1.Location = new Point ( 0, 15 );
            To1.Margin = new Padding ( 0 );
            To1.Name = "To1";
            To1.Size = new Size ( 18, 15 );
            To1.TabIndex = 15;
            To1.Text = "to";
            To1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ChannelStat
            // 
            ChannelStat.AutoSize = true;
            FlowPanel5.SetFlowBreak ( ChannelStat, true );
            ChannelStat.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            ChannelStat.Location = new Point ( 18, 15 );
            ChannelStat.Margin = new Padding ( 0 );
            ChannelStat.Name = "ChannelStat";
            ChannelStat.Size = new Size ( 35, 15 );
            ChannelStat.TabIndex = 16;
            // Design-time text, replaced by CHANNEL_FORMAT output such as "6 + 1" once changes are
            // seen.
            ChannelStat.Text = "0 + 0";
            ChannelStat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // At5
            // 
            At5.AutoSize = true;
            At5.Location = new Point ( 0, 30 );
            At5.Margin = new Padding ( 0 );
            At5.Name = "At5";
            At5.Size = new Size ( 17, 15 );
            At5.TabIndex = 17;
            At5.Text = "at";
            At5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ChannelStat_Time
            // 
            ChannelStat_Time.AutoSize = true;
            ChannelStat_Time.Cursor = Cursors.Hand;
            FlowPanel5.SetFlowBreak ( ChannelStat_Time, true );
            ChannelStat_Time.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            ChannelStat_Time.Location = new Point ( 17, 30 );
            ChannelStat_Time.Margin = new Padding ( 0 );
            ChannelStat_Time.Name = "ChannelStat_Time";
            ChannelStat_Time.Size = new Size ( 55, 15 );
            ChannelStat_Time.TabIndex = 18;
            ChannelStat_Time.Text = "00:00:00";
            ChannelStat_Time.TextAlign = ContentAlignment.MiddleLeft;
            // A click jumps to the entry at LastChannelHistoryIndex.
            ChannelStat_Time.Click += ChannelStat_Time_Click;
            ChannelStat_Time.MouseEnter += TimeLabel_MouseEnter;
            ChannelStat_Time.MouseLeave += TimeLabel_MouseLeave;
            // 
            // FlowPanel4
            // 
            FlowPanel4.AutoSize = true;
            FlowPanel4.BackColor = SystemColors.Window;
            // Two lines: the weakest signal, then "at" and its time.
            FlowPanel4.Controls.Add ( MinSignal );
            FlowPanel4.Controls.Add ( At4 );
            FlowPanel4.Controls.Add ( MinSignal_Time );
            FlowPanel4.Dock = DockStyle.Fill;
            FlowPanel4.Location = new Point ( 97, 112 );
            FlowPanel4.Margin = new Padding ( 0 );
            FlowPanel4.Name = "FlowPanel4";
            FlowPanel4.Size = new Size ( 120, 30 );
            FlowPanel4.TabIndex = 9;
            // 
            // MinSignal
            // 
            MinSignal.AutoSize = true;
            FlowPanel4.SetFlowBreak ( MinSignal, true );
            MinSignal.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            // Design-time color; ResetSummary sets black and AdjustSummary the tone from
            // Network.GetLevelToneForSignal.
            MinSignal.ForeColor = Color.Firebrick;
            MinSignal.Location = new Point ( 0, 0 );
            MinSignal.Margin = new Padding ( 0 );
            MinSignal.Name = "MinSignal";
            MinSignal.Size = new Size ( 43, 15 );
            MinSignal.TabIndex = 12;
            MinSignal.Text = "0 dBm";
            // 
            // At4
            // 
            At4.AutoSize = true;
            At4.Location = new Point ( 0, 15 );
            At4.Margin = new Padding ( 0 );
            At4.Name = "At4";
            At4.Size = new Size ( 17, 15 );
            At4.TabIndex = 13;
            At4.Text = "at";
            // 
            // MinSignal_Time
            // 
            MinSignal_Time.AutoSize = true;
            MinSignal_Time.Cursor = Cursors.Hand;
            FlowPanel4.SetFlowBreak ( MinSignal_Time, true );
            MinSignal_Time.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            MinSignal_Time.Location = new Point ( 17, 15 );
            MinSignal_Time.Margin = new Padding ( 0 );
            MinSignal_Time.Name = "MinSignal_Time";
            MinSignal_Time.Size = new Size ( 55, 15 );
            MinSignal_Time.TabIndex = 14;
            MinSignal_Time.Text = "00:00:00";
            // A click jumps to the entry at MinSignalHistoryIndex.
            MinSignal_Time.Click += MinSignal_Time_Click;
            MinSignal_Time.MouseEnter += TimeLabel_MouseEnter;
            MinSignal_Time.MouseLeave += TimeLabel_MouseLeave;
            // 
            // FlowPanel3
            // 
            FlowPanel3.AutoSize = true;
            FlowPanel3.BackColor = SystemColors.Window;
            // Two lines: the strongest signal, then "at" and its time.
            FlowPanel3.Controls.Add ( MaxSignal );
            FlowPanel3.Controls.Add ( At3 );
            FlowPanel3.Controls.Add ( MaxSignal_Time );
            FlowPanel3.Dock = DockStyle.Fill;
            FlowPanel3.Location = new Point ( 97, 82 );
            FlowPanel3.Margin = new Padding ( 0 );
            FlowPanel3.Name = "FlowPanel3";
            FlowPanel3.Size = new Size ( 120, 30 );
            FlowPanel3.TabIndex = 8;
            // 
            // MaxSignal
            // 
            MaxSignal.AutoSize = true;
            FlowPanel3.SetFlowBreak ( MaxSignal, true );
            MaxSignal.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            // Design-time color, replaced the same way as MinSignal's.
            MaxSignal.ForeColor = Color.Green;
            MaxSignal.Location = new Point ( 0, 0 );
            MaxSignal.Margin = new Padding ( 0 );
            MaxSignal.Name = "MaxSignal";
            MaxSignal.Size = new Size ( 43, 15 );
            MaxSignal.TabIndex = 9;
            MaxSignal.Text = "0 dBm";
            MaxSignal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // At3
            // 
            At3.AutoSize = true;
            At3.Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            At3.ForeColor = Color.Black;
            At3.Location = new Point ( 0, 15 );
            At3.Margin = new Padding ( 0 );
            At3.Name = "At3";
            At3.Size = new Size ( 17, 15 );
            At3.TabIndex = 11;
            At3.Text = "at";
            At3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MaxSignal_Time
            // 
            MaxSignal_Time.AutoSize = true;
            MaxSignal_Time.Cursor = Cursors.Hand;
            FlowPanel3.SetFlowBreak ( MaxSignal_Time, true );
            MaxSignal_Time.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            MaxSignal_Time.ForeColor = Color.Black;
            MaxSignal_Time.Location = new Point ( 17, 15 );
            MaxSignal_Time.Margin = new Padding ( 0 );
            MaxSignal_Time.Name = "MaxSignal_Time";
            MaxSignal_Time.Size = new Size ( 55, 15 );
            MaxSignal_Time.TabIndex = 10;
            MaxSignal_Time.Text = "00:00:00";
            MaxSignal_Time.TextAlign = ContentAlignment.MiddleLeft;
            // A click jumps to the entry at MaxSignalHistoryIndex.
            MaxSignal_Time.Click += MaxSignal_Time_Click;
            MaxSignal_Time.MouseEnter += TimeLabel_MouseEnter;
            MaxSignal_Time.MouseLeave += TimeLabel_MouseLeave;
            // 
            // FlowPanel2
            // 
            FlowPanel2.AutoSize = true;
            FlowPanel2.BackColor = SystemColors.Window;
            // The count and the percentage share one line.
            FlowPanel2.Controls.Add ( PresentInScans );
            FlowPanel2.Controls.Add ( PresentInScans_Percentage );
            FlowPanel2.Dock = DockStyle.Fill;
            FlowPanel2.Location = new Point ( 97, 15 );
            FlowPanel2.Margin = new Padding ( 0 );
            FlowPanel2.Name = "FlowPanel2";
            FlowPanel2.Size = new Size ( 120, 15 );
            FlowPanel2.TabIndex = 7;
            // 
            // PresentInScans
            // 
            PresentInScans.AutoSize = true;
            PresentInScans.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            PresentInScans.ForeColor = Color.Black;
            PresentInScans.Location = new Point ( 0, 0 );
            PresentInScans.Margin = new Padding ( 0 );
            PresentInScans.Name = "PresentInScans";
            PresentInScans.Size = new Size ( 14, 15 );
            PresentInScans.TabIndex = 7;
            PresentInScans.Text = "0";
            PresentInScans.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PresentInScans_Percentage
            // 
            PresentInScans_Percentage.AutoSize = true;
            FlowPanel2.SetFlowBreak ( PresentInScans_Percentage, true );
            PresentInScans_Percentage.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            // ResetSummary does not touch this color, so it stays the same for every network.
            PresentInScans_Percentage.ForeColor = Color.SteelBlue;
            PresentInScans_Percentage.Location = new Point ( 14, 0 );
            PresentInScans_Percentage.Margin = new Padding ( 0 );
            PresentInScans_Percentage.Name = "PresentInScans_Percentage";
            PresentInScans_Percentage.Size = new Size ( 35, 15 );
            PresentInScans_Percentage.TabIndex = 8;
            // Design-time text; AdjustSummary writes the localized percentage here.
            PresentInScans_Percentage.Text = "~ 0%";
            PresentInScans_Percentage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FlowPanel1
            // 
            FlowPanel1.AutoSize = true;
            FlowPanel1.BackColor = SystemColors.Window;
            // Single value: the history length of the shown network.
            FlowPanel1.Controls.Add ( TotalScans );
            FlowPanel1.Dock = DockStyle.Fill;
            FlowPanel1.Location = new Point ( 97, 0 );
            FlowPanel1.Margin = new Padding ( 0 );
            FlowPanel1.Name = "FlowPanel1";
            FlowPanel1.Size = new Size ( 120, 15 );
            FlowPanel1.TabIndex = 6;
            // 
            // TotalScans
            // 
            TotalScans.AutoSize = true;
            FlowPanel1.SetFlowBreak ( TotalScans, true );
            TotalScans.Font = new Font ( "Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            TotalScans.ForeColor = Color.Black;
            TotalScans.Location = new Point ( 0, 0 );
            TotalScans.Margin = new Padding ( 0 );
            TotalScans.Name = "TotalScans";
            TotalScans.Size = new Size ( 14, 15 );
            TotalScans.TabIndex = 5;
            TotalScans.Text = "0";
            TotalScans.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Header2
            // 
            Header2.AutoSize = true;
            Header2.Location = new Point ( 5, 15 );
            Header2.Margin = new Padding ( 5, 0, 0, 0 );
            Header2.Name = "Header2";
            Header2.Size = new Size ( 73, 15 );
            Header2.TabIndex = 6;
            Header2.Text = "Is present in:";
            // 
            // Header6
            // 
            Header6.AutoSize = true;
            Header6.Location = new Point ( 5, 112 );
            Header6.Margin = new Padding ( 5, 0, 0, 0 );
            Header6.Name = "Header6";
            Header6.Size = new Size ( 68, 15 );
            Header6.TabIndex = 1;
            Header6.Text = "Min. signal:";
            // 
            // Header5
            // 
            Header5.AutoSize = true;
            Header5.Location = new Point ( 5, 82 );
            Header5.Margin = new Padding ( 5, 0, 0, 0 );
            Header5.Name = "Header5";
            Header5.Size = new Size ( 69, 15 );
            Header5.TabIndex = 0;
            Header5.Text = "Max. signal:";
            // 
            // Line1
            // 
            Line1.BackColor = SystemColors.Window;
            SummaryLayout.SetColumnSpan ( Line1, 2 );
            Line1.Cursor = Cursors.Default;
            Line1.Dashed = true;
            Line1.DashPattern = new float[] { 1F, 1F };
            Line1.Dock = DockStyle.Fill;
            Line1.Font = new Font ( "Segoe UI Semibold", 9F );
            Line1.ForeColor = Color.LightGray;
            Line1.Location = new Point ( 5, 35 );
            Line1.Margin = new Padding ( 5 );
            Line1.MinimumSize = new Size ( 1, 1 );
            Line1.Name = "Line1";
            Line1.Size = new Size ( 207, 1 );
            Line1.TabIndex = 16;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.HeaderText = "Time";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.HeaderText = "RSSI";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn3.HeaderText = "Channel";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn4.HeaderText = "Security mode";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // TabularDataView
            // 
            AutoScaleDimensions = new SizeF ( 96F, 96F );
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Window;
            Controls.Add ( InnerLayout );
            // Double buffering on the control itself, separate from the grid.
            DoubleBuffered = true;
            Font = new Font ( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
            Name = "TabularDataView";
            Size = new Size ( 769, 505 );
            // Layout resumes without an immediate pass; PerformLayout on the table and on each
            // auto-sized flow panel then computes their sizes once.
            InnerLayout.ResumeLayout ( false );
            ( (ISupportInitialize)Grid ).EndInit ();
            Summary.ResumeLayout ( false );
            SummaryLayout.ResumeLayout ( false );
            SummaryLayout.PerformLayout ();
            FlowPanel8.ResumeLayout ( false );
            FlowPanel8.PerformLayout ();
            FlowPanel7.ResumeLayout ( false );
            FlowPanel7.PerformLayout ();
            FlowPanel6.ResumeLayout ( false );
            FlowPanel6.PerformLayout ();
            FlowPanel5.ResumeLayout ( false );
            FlowPanel5.PerformLayout ();
            FlowPanel4.ResumeLayout ( false );
            FlowPanel4.PerformLayout ();
            FlowPanel3.ResumeLayout ( false );
            FlowPanel3.PerformLayout ();
            FlowPanel2.ResumeLayout ( false );
            FlowPanel2.PerformLayout ();
            FlowPanel1.ResumeLayout ( false );
            FlowPanel1.PerformLayout ();
            ResumeLayout ( false );
        }

        #endregion

        #endregion
    }
}
