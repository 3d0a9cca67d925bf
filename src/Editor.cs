/*
 * Shows the entries of one importer in an editable grid with detail boxes, filters and file
 * buttons, and writes the edited list back to the importer on save, close or share. The grid and
 * detail boxes share bindingSourceItems, which points at the placeholder itemDataSource until
 * setting Importer creates an ItemBindingListManager and binds its BindingList. Deleting, cutting,
 * pasting, undo, redo, filtering and reloading follow one pattern: unbindDataGrid detaches the
 * grid and records the current row's offset, the manager changes the list, and bindDataGrid
 * reattaches and scrolls back. Cell writes are wrapped in the manager's StartOfEditing and
 * EndOfEditing. On Unix, extra handlers manage the entry the grid adds for its new-row line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Text;
using HistoryUtils;
using HistoryData;
using HistoryDrawing;
using HistoryExplorerUpdate;

namespace HistoryExplorer {
	/// <summary>
	/// Importer must be set before any list operation, because most handlers use
	/// itemBindingListManager without a null check; only setLanguage and clearAllFilters test for
	/// it.
	/// </summary>
	public class Editor : UserControl {
		/// <summary>
		/// Null until the Importer setter runs; each time it runs, the setter creates a new manager
		/// over the importer's items.
		/// </summary>
		private ItemBindingListManager itemBindingListManager = null;
		/// <summary>
		/// Areas that the filter excludes. The constructor's call to clearAllFilters makes this an
		/// empty collection, and the AreaFilter dialog replaces it on OK; getFilter adds a
		/// namespace filter whenever it is not null.
		/// </summary>
		private NamespaceCollection deselected = null;

		private Importer importer;

		/// <summary>
		/// Column and row of the cell under the last mouse-down. A header click gives -1, and
		/// DataGridViewItemCellMouseUp skips the fill when the row is negative.
		/// </summary>
		int lastCellDownX = 0;
		int lastCellDownY = 0;

		public Editor() {
			// The helper's controlAdded handler is attached only while InitializeComponent runs,
			// so it sees just the controls the designer code adds; rescale then runs once on them.
			HistoryDrawing.ScaleHelper sh = new HistoryDrawing.ScaleHelper(this);
			
			this.ControlAdded += new System.Windows.Forms.ControlEventHandler(sh.controlAdded);
			InitializeComponent();
			this.ControlAdded -= new System.Windows.Forms.ControlEventHandler(sh.controlAdded);
			
			sh.rescale();

			// Set after rescale, so these two controls end with these fonts whatever rescale did
			// to them.
			renameToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			paneltitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));


			StartDateTimeReliability.Items.AddRange(BigDateTime.Reliabilities);
			EndDateTimeReliability.Items.AddRange(BigDateTime.Reliabilities);
			// No importer exists yet, so this counts zero areas, skips the grid rebind and leaves
			// deselected as an empty, non-null collection.
			this.clearAllFilters();
			this.focusDataGrid();

			// A temporary license disables both save buttons. Otherwise Save As is off for group
			// importers, the same condition ButtonSaveAsClick checks.
			if(License.getLicense().IsTemporary) {
				this.buttonSave.Enabled = false;
				this.buttonSaveAs.Enabled = false;
			} else {
				this.buttonSaveAs.Enabled = !DataManager.Importer.IsGroupImporter;
			}
			// Image selection needs an ImageBase; startEditing and both save handlers evaluate
			// this again.
			this.buttonSelectImage.Enabled = DataManager.Importer.Information.ImageBase != null;
			this.setLanguage();

			// The handler sets ThrowException to false, so a cell value that the grid cannot
			// format or parse raises nothing.
			dataGridViewItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dataGridViewItem_DataError);
			// Mono's grid shows no column or cell context menu, so there the grid carries the area menu.
			if(System.Environment.OSVersion.Platform == PlatformID.Unix) {
				this.dataGridViewItem.ContextMenuStrip = this.contextMenuStripNamespace;
				// Mono's grid adds the entry of its new-row line as a pending entry that it cancels
				// on every later move, even within the line: the entry is kept at once, and the
				// Editor drops it where it is left empty (DataGridViewItemCellEnter).
				this.dataGridViewItem.UserAddedRow += delegate {
					// Kept so that DataGridViewItemCellEnter can tell when the user leaves this
					// entry; EndEdit commits it to the list at once.
					this.gridEntry = (ItemView)this.bindingSourceItems.Current;
					this.bindingSourceItems.EndEdit();
				};
				// Deleting a row turns AllowNew back on, which DataGridViewItemCellEnter may have
				// turned off.
				this.dataGridViewItem.UserDeletedRow += delegate { this.setAllowNew(true); };
			}
			// DoubleBuffered is a protected property of DataGridView, so it is set by reflection;
			// this is skipped in terminal server sessions and on Unix and MacOSX.
			if(!SystemInformation.TerminalServerSession) {
				if(System.Environment.OSVersion.Platform != PlatformID.Unix && System.Environment.OSVersion.Platform != PlatformID.MacOSX) {
					Type dataGridViewType = typeof(DataGridView);
					dataGridViewType.InvokeMember(
					  "DoubleBuffered",
						System.Reflection.BindingFlags.NonPublic
						| System.Reflection.BindingFlags.Instance
						| System.Reflection.BindingFlags.SetProperty,
					  null,
						dataGridViewItem,
						new object[] { true });
				}
			}
			// This also overrides the AllCellsExceptHeader mode that InitializeComponent gives the
			// four calendar and reliability columns, so every column keeps a fixed width.
			foreach(DataGridViewColumn col in this.dataGridViewItem.Columns) {
        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; 

			}
			this.dataGridViewItem.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
			

		}

		# region public properties

		/// <summary>
		/// Null until Importer has been set.
		/// </summary>
		public ItemBindingListManager ItemBindingListManager {
			get {
				return itemBindingListManager;
			}
		}
		/// <summary>
		/// Can run again after a language change; it rebuilds every translated text and both
		/// calendar lists.
		/// </summary>
		public void setLanguage() {
			UITranslator ut = new UITranslator();
			// The grid headers are translated by index below, the areas button is rebuilt with its
			// counts, and the line number shows only digits, so the generic pass skips these
			// three.
			ut.doNotTranslate(this.dataGridViewItem);
			ut.doNotTranslate(this.filterAreas);
			ut.doNotTranslate(this.labelLineNr);

			// The areas step after this needs the button text to contain " (". clearAllFilters and
			// setFilterAreasText always write that form, and the constructor calls clearAllFilters
			// before setLanguage.
			ut.translate(this);
			// The areas button gets its word in the new language and keeps the counts it shows.
			this.filterAreas.Text = Config.Instance.Translator.translate("Areas", "Bereiche") + this.filterAreas.Text.Substring(this.filterAreas.Text.IndexOf(" ("));

			DataGridViewColumn col1;
			// Indexes 0 to 17 are the visible columns, from ItemName to ImageAvailable. The hidden
			// columns from 18 on keep their headers. The keys are the column Name and Name plus
			// "ToolTip", and the current text is the fallback.
			for(int i = 0; i < dataGridViewItem.Columns.Count;i++) {
				col1 = this.dataGridViewItem.Columns[i];
				if(col1.Index >= 0 && col1.Index <= 17) {
					col1.HeaderText = Config.Instance.Translator.translate(col1.Name, col1.HeaderText);
					col1.ToolTipText = Config.Instance.Translator.translate(col1.Name + "ToolTip", col1.ToolTipText);
				}
			}
			// The menu item is keyed by its own Name, with no fallback text given.
			this.renameToolStripMenuItem.Text = Config.Instance.Translator.translate(this.renameToolStripMenuItem.Name);


			// Items.Clear resets SelectedIndex to -1, so the index of the text shown (also when it
			// was set as text only) is saved and restored. This relies on the refilled list having
			// the same order.
			int index = this.calenderTo.FindStringExact(this.calenderTo.Text);
			this.calenderTo.Items.Clear();
			this.calenderTo.Items.AddRange(BigDateTime.CalenderNamesShort);
			this.calenderTo.SelectedIndex = index;

			index = this.calenderFrom.FindStringExact(this.calenderFrom.Text);
			this.calenderFrom.Items.Clear();
			this.calenderFrom.Items.AddRange(BigDateTime.CalenderNamesShort);
			this.calenderFrom.SelectedIndex = index;

			// While the calendar and reliability columns' items are cleared and refilled, the grid
			// is bound to the placeholder source. The real list is rebound afterwards, if one
			// exists yet.
			this.bindingSourceItems.DataSource = this.itemDataSource;
			this.StartDateTimeCalender.Items.Clear();
			this.StartDateTimeCalender.Items.AddRange(BigDateTime.CalenderNames);
			this.EndDateTimeCalender.Items.Clear();
			this.EndDateTimeCalender.Items.AddRange(BigDateTime.CalenderNames);
			this.StartDateTimeReliability.Items.Clear();
			this.StartDateTimeReliability.Items.AddRange(BigDateTime.Reliabilities);
			this.EndDateTimeReliability.Items.Clear();
			this.EndDateTimeReliability.Items.AddRange(BigDateTime.Reliabilities);
			if(this.itemBindingListManager != null) {
				this.bindingSourceItems.DataSource = this.itemBindingListManager.BindingList;
			}

			this.dataGridViewItem.Refresh();
		}
		/// <summary>
		/// Reads ImageBase again when editing starts, as the constructor and the save handlers do.
		/// </summary>
		public void startEditing() {
			this.buttonSelectImage.Enabled = DataManager.Importer.Information.ImageBase != null;
		}
		/// <summary>
		/// Resolves images for setImage, the image dialog, the share zip and the double-click
		/// viewer; it must be set before any of these run.
		/// </summary>
		public DrawingManager DrawingManager { get; set; }
		/// <summary>
		/// Used to rename the editor's tab after a save changes the file name.
		/// </summary>
		internal EditorPanel.EditorManager EditorManager { get; set; }
		
		/// <summary>
		/// The getter can be null before the first set. The setter binds the grid to a fresh
		/// manager over AllItems and subscribes to its change event, then fills the level choices
		/// and the areas text from Items.
		/// </summary>
		internal Importer Importer {
			get {
				return importer;
			}
			set {
				this.importer = value;
				this.itemBindingListManager = new ItemBindingListManager(bindingSourceItems, value.AllItems, Importer.Information);
				this.bindingSourceItems.DataSource = this.itemBindingListManager.BindingList;
				this.itemBindingListManager.ListChangedEvent += new ItemBindingListManager.ListChanged(itemBindingListManager_ListChangedEvent);

				setFilterLevels(this.importer.Items);
				setFilterAreasText(this.Importer.Items.getNamespaces(false), this.deselected);
			}
		}

		# endregion

		# region private methods

		/// <summary>
		/// Clears the level choices and adds each level that getLevels returns, as text. getFilter
		/// parses whatever is typed, so these entries are only suggestions.
		/// </summary>
		private void setFilterLevels(ItemCollection ic) {
			this.filterLevel.Items.Clear();
			if(this.importer.Items != null) {
				foreach(int level in ic.getLevels()) {
					this.filterLevel.Items.Add(level.ToString());
				}
			}
		}

		/// <summary>
		/// Example: 12 areas with 3 deselected gives "Areas (9/12)". The count is clamped to 0 when
		/// deselected holds more areas than nsc, for instance when areas have left the list.
		/// </summary>
		private void setFilterAreasText(NamespaceCollection nsc, NamespaceCollection desnsc) {
			int selected = nsc.Namespaces.Count - desnsc.Namespaces.Count;
			if(selected < 0) {
				selected = 0;
			}
			this.filterAreas.Text = Config.Instance.Translator.translate("Areas", "Bereiche")+" ("+selected+"/"+nsc.Namespaces.Count+")"; 
		}

		// first the current selected Cell Row
		private IList<ItemView> getSelectedRows(bool onlySelectedRows = false) { 
			// This overload discards the index of the first selected row.
			int firstdummy = 0;
			return getSelectedRows(out firstdummy, onlySelectedRows);
		}
		/// <summary>
		/// Collects the rows whose Selected flag is set, in grid order, and reports the first one's
		/// index. When none is selected and onlySelectedRows is false, the current row counts
		/// instead, so a single focused cell acts on its row. The result is empty, with index -1,
		/// when neither applies.
		/// </summary>
		private IList<ItemView> getSelectedRows(out int firstRowIndex, bool onlySelectedRows = false) {
			firstRowIndex = -1;
			IList<ItemView> selectedRows = new List<ItemView>();
			foreach(DataGridViewRow dgvr in this.dataGridViewItem.Rows) {
				if(dgvr.Selected) {
					if(firstRowIndex == -1) {
						firstRowIndex = dgvr.Index;
					}
					selectedRows.Add((ItemView)dgvr.DataBoundItem);
				}
			}
			if(!onlySelectedRows && selectedRows.Count == 0 && this.dataGridViewItem.CurrentRow != null && this.dataGridViewItem.CurrentRow.Index >= 0) {
				if(firstRowIndex == -1) {
					firstRowIndex = this.dataGridViewItem.CurrentRow.Index;
				}
				selectedRows.Add((ItemView)this.dataGridViewItem.CurrentRow.DataBoundItem);
			}
			return selectedRows;
		}
		/// <summary>
		/// Both stay -1 when no row is displayed; otherwise they are the first and last rows with
		/// Displayed set.
		/// </summary>
		private void getVisibleRowIndexes(out int firstRowIndex, out int lastRowIndex) {
			firstRowIndex = -1;
			lastRowIndex = -1;
			foreach(DataGridViewRow dgvr in this.dataGridViewItem.Rows) {
				if(dgvr.Displayed) {
					if(firstRowIndex == -1) {
						firstRowIndex = dgvr.Index;
					}
					lastRowIndex = dgvr.Index;
				}
			}
		}
		/// <summary>
		/// Indexes out of range are ignored. Setting the first displayed cell to column 0 of the
		/// row scrolls the grid so that the row is at the top.
		/// </summary>
		private void setFirstVisibleRow(int idx) {
			if(idx >= 0 && idx < this.dataGridViewItem.Rows.Count) {
				this.dataGridViewItem.FirstDisplayedCell = this.dataGridViewItem.Rows[idx].Cells[0];
			}
		}
		/// <summary>
		/// Sets Selected on every row, so rows whose item is not in ivs lose their selection.
		/// </summary>
		private void selectRows(IList<ItemView> ivs) {
			foreach(DataGridViewRow dgvr in this.dataGridViewItem.Rows) {
				dgvr.Selected = ivs.Contains((ItemView)dgvr.DataBoundItem);
			}
		}

		// Datagrid aktualisieren
		private int unbindDataGrid() {
			// Returns the current row's offset from the first displayed row. Example: position 40
			// with row 35 at the top gives 5, and bindDataGrid later puts row position-5 at the
			// top. When no row is displayed the offset is position+1, and the resulting target of
			// -1 is ignored by setFirstVisibleRow.
			int firstVisibleIndex = -1, lastVisibleIndex = -1;
			this.getVisibleRowIndexes(out firstVisibleIndex, out lastVisibleIndex);
			// While detached, the grid does not follow the list changes the caller is about to
			// make.
			this.dataGridViewItem.DataSource = null;
			return this.bindingSourceItems.Position - firstVisibleIndex;
		}
		/// <summary>
		/// Uses the binding source position after the change, so the current row stays the same
		/// distance below the top as before.
		/// </summary>
		private void bindDataGrid(int pos) {
			this.dataGridViewItem.DataSource = this.bindingSourceItems;
			this.setFirstVisibleRow(bindingSourceItems.Position - pos);
		}

		// Button click event handler for Edit Buttons

		// Delete Button
		private void ButtonDeleteClick(object sender, EventArgs e) {
			// The selection is read before the grid is detached, since the grid has no rows while
			// unbound. With no selected row, the current row is deleted.
			IList<ItemView> selectedRows = this.getSelectedRows();
			int visiblePos = this.unbindDataGrid();
			this.itemBindingListManager.remove(selectedRows);
			this.bindDataGrid(visiblePos);
			this.itemBindingListManager.fireListChanged();
			this.focusDataGrid();
		}

		// ist eine selektierte Zelle die neue Zeile
		private bool positionNewRow() {
			// Answers true only when every selected cell is on the new-row line. With no selected
			// cells the bounds stay at MaxValue and MinValue, so the answer is false.
			int firstRowIndex = int.MaxValue, lastRowIndex = int.MinValue;
			foreach(DataGridViewCell cell in this.dataGridViewItem.SelectedCells) {
				if(cell.RowIndex < firstRowIndex) {
					firstRowIndex = cell.RowIndex;
				}
				if(cell.RowIndex > lastRowIndex) {
					lastRowIndex = cell.RowIndex;
				}
			}
			return (firstRowIndex == this.dataGridViewItem.NewRowIndex && lastRowIndex == this.dataGridViewItem.NewRowIndex);
		}

		//Button AddRowbefore
		private void ButtonAddBeforeClick(object sender, EventArgs e) {
			// With no entries the new entry is appended with the grid detached: Mono's grid fails
			// when its new-row line is made current.
			if(this.itemBindingListManager.BindingList.Count == 0) {
				int visiblePos = this.unbindDataGrid();
				this.itemBindingListManager.insertNewAt(0);
				this.bindDataGrid(visiblePos);
				return;
			}
			// With the selection on the new-row line, the new entry is added at the end of the
			// list rather than before the current row.
			if(this.positionNewRow()) {
				this.itemBindingListManager.insertNewAt(this.itemBindingListManager.BindingList.Count);
				return;
			}
			
			// The list is not empty here, so Rows[0] exists and the entry is inserted at the top.
			if(this.dataGridViewItem.CurrentRow == null) {
				this.dataGridViewItem.CurrentCell = this.dataGridViewItem.Rows[0].Cells[0];
			}
			ItemView iv = (ItemView)this.dataGridViewItem.CurrentRow.DataBoundItem;
			// Looks the item up in the whole binding list; when the current row's item is not
			// found the index is -1 and nothing is inserted.
			int position = this.itemBindingListManager.BindingList.IndexOf(iv);
			if(position >= 0) {
				this.itemBindingListManager.insertNewAt(position);
				this.itemBindingListManager.fireListChanged();
			}
			this.focusDataGrid();
		}

		//Button MoveRowUp
		private void ButtonUpClick(object sender, EventArgs e) {
			// Moves the selected rows, or the current row, one place up. The move buttons are
			// disabled while a filter is set, so the grid then shows the whole list.
			int firstRowIndex = -1, firstVisibleIndex = -1, lastVisibleIndex = -1;
			this.getVisibleRowIndexes(out firstVisibleIndex, out lastVisibleIndex);
			IList<ItemView> selectedRows = this.getSelectedRows(out firstRowIndex);
			this.dataGridViewItem.DataSource = null; 
			this.itemBindingListManager.moveUp(selectedRows);
			this.dataGridViewItem.DataSource = this.bindingSourceItems;

			// The view follows the moved rows one row up and stops at row 0; for example, row 10
			// at the top becomes row 9.
			if((firstVisibleIndex - 1) < 0)
				setFirstVisibleRow(0);
			else
				setFirstVisibleRow(firstVisibleIndex - 1); 


			this.dataGridViewItem.Refresh();
			// Rebinding drops the selection, so the moved items are selected again by matching
			// their ItemView.
			this.selectRows(selectedRows);
			this.itemBindingListManager.fireListChanged();
			this.focusDataGrid();
		} 

		//Button MoveRowDown
		private void ButtonDownClick(object sender, EventArgs e) {
			int firstRowIndex = -1, firstVisibleIndex = -1, lastVisibleIndex = -1;
			this.getVisibleRowIndexes(out firstVisibleIndex, out lastVisibleIndex);
			IList<ItemView> selectedRows = this.getSelectedRows(out firstRowIndex);
			this.dataGridViewItem.DataSource = null;
			this.itemBindingListManager.moveDown(selectedRows);
			this.dataGridViewItem.DataSource = this.bindingSourceItems;

			// visibleRows is the displayed span minus one. Example: rows 20 to 39 displayed gives
			// 19, and with 100 grid rows the new top row is capped at 100-19-1 = 80, so the view
			// does not scroll past the end.
			int visibleRows = lastVisibleIndex - firstVisibleIndex;
			int newFirstVisibleRow = (firstVisibleIndex + 1);
			if(newFirstVisibleRow > (this.dataGridViewItem.Rows.Count - visibleRows - 1)) {
				newFirstVisibleRow = (this.dataGridViewItem.Rows.Count - visibleRows - 1);
			}
			this.setFirstVisibleRow(newFirstVisibleRow);
			this.dataGridViewItem.Refresh();
			this.selectRows(selectedRows);
			this.itemBindingListManager.fireListChanged();
			this.focusDataGrid();
		}

		private void ButtonSelectImageClick(object sender, EventArgs e) {
			// The dialog gets this editor and the current entry's image file name. On OK the image
			// and title of the current entry are shown again.
			SelectImage frm = new SelectImage(this.DrawingManager);
			frm.Editor = this;
			ItemView iv;
			// Null when no entry is current; the dialog then opens without an image name.
			iv = this.itemBindingListManager.BindingSource.Current as ItemView;
			if(iv != null) {
				frm.ItemImageName = this.DrawingManager.getImageFileName(iv.Item);
			}
			if(frm.ShowDialog() == DialogResult.OK) {
				this.setImage();
			}
			focusDataGrid();
		}

		private void ButtonFileDetailsClick(object sender, EventArgs e) {
			// The dialog works on the importer directly; fireListChanged afterwards lets the level
			// choices and area counts follow any change.
			FileDetails frm = new FileDetails();
			frm.Importer = this.Importer;
			frm.ShowDialog();
			this.itemBindingListManager.fireListChanged();
			focusDataGrid();
		}

		// Button Filter
		private Filter getFilter() {
			// Each filled field adds one filter to the composite, and the composite's filters all
			// apply together. With no level, dates or text, only the namespace filter is added.
			ComplexFilter cf = new ComplexFilter();
			// Level Filter
			// Text that is not a number sets no level filter, as an empty box does.
			int level;
			if(int.TryParse(this.filterLevel.Text.Trim(), out level)) {
				LevelFilter lf = new LevelFilter(level);
				cf.Filters.Add(lf);
			}
			// Zeit Filter
			BigDateTime from = BigDateTime.Min;
			BigDateTime to = BigDateTime.Max;

			if(yearFrom.Text.Trim() != "") {
				// A typed year is read in the calendar chosen beside it, with reliability unknown.
				// An empty field keeps the open bound, Min or Max.
				from = new BigDateTime(yearFrom.Text, BigDateTime.ConvertShortStringToCalenderType(calenderFrom.Text), BigDateTime.ReliabilityCategory.unknown);
			}
			if(yearTo.Text.Trim() != "") {
				to = new BigDateTime(yearTo.Text, BigDateTime.ConvertShortStringToCalenderType(calenderTo.Text), BigDateTime.ReliabilityCategory.unknown);
			}
			// A time filter is added only when at least one bound was narrowed; for example, a
			// from-year of 100 with an empty to-field gives the range 100 to Max.
			if(from > BigDateTime.Min || to < BigDateTime.Max) {
				TimeFilter tf = new TimeFilter(from, to);
				cf.Filters.Add(tf);
			}
			// Namespace Filter
			if(this.deselected != null) {
				NamespaceFilter nf = new NamespaceFilter(this.deselected);
				cf.Filters.Add(nf);	
			}
			
			//Text Filter

			if(this.textBoxText.Text != "") {
				TextFilter textFilter = new TextFilter(this.textBoxText.Text);
				cf.Filters.Add(textFilter);
			}

			return cf;
		}

		/// <summary>
		/// Closing writes the grid's list and modification flag back to the importer; nothing is
		/// saved to disk here.
		/// </summary>
		internal void close() {
			this.setValuesToImporter();
		}

		internal void setValuesToImporter() {
			// The importer gets a copy of the list, so later grid edits do not reach it until this
			// method runs again.
			this.Importer.AllItems = this.itemBindingListManager.copyList();
			this.Importer.ListModification = this.itemBindingListManager.ListModification;
		}



		# endregion

		#region Copy, Cut, Paste

		/// <summary>
		/// Records the start of a drag; DataGridViewItemCellMouseUp uses it as the source row and
		/// first corner of the fill range.
		/// </summary>
		private void DataGridViewItemCellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			lastCellDownX = e.ColumnIndex;
			lastCellDownY = e.RowIndex;
		}

		/// <summary>
		/// An empty list leaves the clipboard unchanged. Otherwise three formats are offered
		/// together: the "HEXML" XML that paste reads back, CSV bytes in code page 1252 inside a
		/// stream, and plain text.
		/// </summary>
		private void setClipboardData(IList<Item> items) {
			if(items.Count > 0) {
				DataObject dataobject = new DataObject();
				dataobject.SetData("HEXML", StringXMLData.convertToXMLString(items));
				Encoding myEnc = Encoding.GetEncoding(1252);
				if(myEnc != null) {
					byte[] w1252Bytes = myEnc.GetBytes(StringXMLData.convertToCSVString(items));
					Stream csvData = new MemoryStream(w1252Bytes);
					dataobject.SetData(DataFormats.CommaSeparatedValue, csvData);
				}
				dataobject.SetText(StringXMLData.convertToString(items), TextDataFormat.Text);
				Clipboard.SetDataObject(dataobject);
			}
		}

		/// <summary>
		/// Runs before the focused control sees the key. Returning true consumes the key; returning
		/// false lets it continue to the control's normal handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Read before any change, because the paste branch decides between appending and
			// inserting from where the selection was when the key came.
			bool positionedRowNew = this.positionNewRow();
			// True only when no detail text box or filter field has focus and no cell is being
			// edited. Only then are Ctrl+X/C/V/Z/Y taken as row operations; otherwise they fall
			// through to base handling and act on text.
			bool rowOperationsActive = !(this.detailDescription.Focused || this.detailBible.Focused || this.detailLinks.Focused || this.detailLiterature.Focused || this.detailInfo.Focused || this.groupBoxFilter.ContainsFocus || this.dataGridViewItem.IsCurrentCellInEditMode);

			if(keyData == (Keys.X | Keys.Control)) {
				if(rowOperationsActive) {
					// Cut takes only explicitly selected rows, with no fallback to the current
					// row; with none selected the key is passed on.
					IList<ItemView> selection = this.getSelectedRows(true);
					if(selection.Count > 0) {
						// Marks that the list itself changed; setValuesToImporter hands this flag
						// on to the importer.
						this.itemBindingListManager.ListModification = true;
						int visibleRow = unbindDataGrid();
						this.itemBindingListManager.remove(selection);
						this.bindDataGrid(visibleRow);
						// The items are placed on the clipboard after they have left the list, so
						// the cut succeeds even when the clipboard step fails.
						IList<Item> clipboardItems = ItemView.convertToItems(selection);
						this.setClipboardData(clipboardItems);
						return true;
					} else {
						return false;
					}
				}
			}
			if(keyData == (Keys.C | Keys.Control)) {
				if(rowOperationsActive) {
					// Copy, unlike cut, falls back to the current row when no row is selected.
					IList<ItemView> selection = this.getSelectedRows(false);
					if(selection.Count > 0) {
						IList<Item> clipboardItems = ItemView.convertToItems(selection);
						this.setClipboardData(clipboardItems);
						return true;
					} else {
						return false;
					}
				}
			}
			if(keyData == (Keys.V | Keys.Control)) {
				if(rowOperationsActive) {
					string clipboardData = null;
					try { 
						if(Clipboard.ContainsData("HEXML")) {
							clipboardData = Clipboard.GetData("HEXML") as string;
						}
					} catch { }
					if(clipboardData != null) {
						// The XML is rebuilt into entries with this importer's information. A null
						// result passes the key on.
						IList<ItemView> clipboardItems = ItemView.convertToItemViews(StringXMLData.convertXMLStringToItems(clipboardData, this.Importer.Information));
						if(clipboardItems != null) {
							this.itemBindingListManager.ListModification = true;
							int visibleRow = unbindDataGrid();
							int idx;
							// With the selection on the new-row line the entries are appended;
							// otherwise the manager inserts them. Both calls return the index of
							// the first pasted entry.
							if(positionedRowNew) {
								idx = this.itemBindingListManager.addNewItemViews(clipboardItems);
							} else {
								idx = this.itemBindingListManager.insertNewItemViewsAt(clipboardItems);
							}
							this.bindDataGrid(visibleRow);

							// Example: index 5 with 3 pasted entries selects rows 5, 6 and 7. A
							// negative index selects nothing, after every row has been unselected.
							int endIdx = idx + clipboardItems.Count;
							foreach(DataGridViewRow row in this.dataGridViewItem.Rows) {
								if(row.Selected) {
									row.Selected = false;
								}
							}
							while(idx >= 0 && idx < endIdx) {
								this.dataGridViewItem.Rows[idx].Selected = true;
								idx++;
							}
							return true;
						} else {
							return false;
						}
					} else {
						return false;
					}
				}
			}
			if(keyData == (Keys.Z | Keys.Control)) {
				if(rowOperationsActive) {
					// Undo and redo run with the grid detached, like the other list changes, and
					// keep the top row's distance to the current row.
					int visibleRow = unbindDataGrid();
					this.itemBindingListManager.Undo();
					this.bindDataGrid(visibleRow);
					return true;
				}
			}
			if(keyData == (Keys.Y | Keys.Control)) {
				if(rowOperationsActive) {
					int visibleRow = unbindDataGrid();
					this.itemBindingListManager.Redo();
					this.bindDataGrid(visibleRow);
					return true;
				}
			}
			// Only with the grid focused and not editing: columns 0 to 15 are cleared, Level at
			// column 16 is set to "1", and ImageAvailable and the hidden columns from 17 on are
			// left as they are.
			if(keyData == (Keys.Delete)) {
				if(this.dataGridViewItem.Focused && !this.dataGridViewItem.IsCurrentCellInEditMode) {
					this.itemBindingListManager.StartOfEditing();
					try {
						foreach(DataGridViewCell cell in this.dataGridViewItem.SelectedCells) {
							if(cell.ColumnIndex >= 0 && cell.ColumnIndex <= 16) {
								if(cell.ColumnIndex == 16) {
									cell.Value = "1";
								} else {
									cell.Value = "";
								}
							}
						}
					} finally {
						// In finally, so EndOfEditing runs even when setting a cell value throws.
						this.itemBindingListManager.EndOfEditing(true);
					}
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void DataGridViewItemCellMouseUp(object sender, DataGridViewCellMouseEventArgs e) {
			// Fills a dragged range: for each column between the down and up cells, the value in
			// the mouse-down row is copied into every row between the two rows. Example: down at
			// row 3 column 2, up at row 6 column 4 copies row 3's columns 2 to 4 into rows 4, 5
			// and 6.
			if(lastCellDownY >= 0 && !this.dataGridViewItem.IsCurrentCellInEditMode) {
				this.itemBindingListManager.StartOfEditing();
				try {
					int firstColumnIndex = Math.Min(lastCellDownX, e.ColumnIndex);
					int lastColumnIndex = Math.Max(lastCellDownX, e.ColumnIndex);
					int firstRowIndex = Math.Min(lastCellDownY, e.RowIndex);
					int lastRowIndex = Math.Max(lastCellDownY, e.RowIndex);

					// A click without a drag (same row) or a drag that starts on the new-row line
					// writes nothing.
					if(firstRowIndex < lastRowIndex && lastCellDownY != this.dataGridViewItem.NewRowIndex) {
						// When the range reaches the placeholder row, a new entry takes its place,
						// added with the grid detached, before values are written into it. Making
						// the placeholder current and dirty instead fails in Mono's grid.
						if(this.dataGridViewItem.Rows[lastRowIndex].IsNewRow) {
							int visiblePos = this.unbindDataGrid();
							this.itemBindingListManager.insertNewAt(this.itemBindingListManager.BindingList.Count);
							this.bindDataGrid(visiblePos);
						}

						this.dataGridViewItem.BeginEdit(false);
						// A row-header column index of -1 at either end stops the loop before any
						// cell is read.
						for(int currentColumn = firstColumnIndex; currentColumn <= lastColumnIndex && (firstColumnIndex >= 0 && lastColumnIndex >= 0); currentColumn++) {
							object value = this.dataGridViewItem.Rows[lastCellDownY].Cells[currentColumn].Value;
							for(int currentRow = firstRowIndex; currentRow <= lastRowIndex && firstRowIndex != lastRowIndex && firstRowIndex >= 0 && lastRowIndex >= 0; currentRow++) {
								this.dataGridViewItem.Rows[currentRow].Cells[currentColumn].Value = value;
							}
						}
						this.dataGridViewItem.EndEdit();
					}
				} finally {
					this.itemBindingListManager.EndOfEditing(true);
				}
			}
			// Runs on every mouse-up, so the red marking from RowPrePaint follows the values just
			// written.
			this.dataGridViewItem.Refresh();
		}

		#endregion

		#region Detail events

		// link click event handler
		
		private void DetailLinksLinkClicked(object sender, LinkClickedEventArgs e) {
			string link = e.LinkText;
			// Any text starting with "http", including https links, is opened as it is; anything
			// else gets the http scheme in front.
			if(!link.StartsWith("http")) {
				link = "http://" + link;
			}
			HistoryUtils.Shell.open(link);
		}
		#endregion

		#region filter buttons 

		// filter button event handler

		private void ButtonFilterClick(object sender, EventArgs e) {
			// The filter is built before the grid is detached. Afterwards the move buttons are
			// disabled and the grid lines turn blue while a filter is set; clearAllFilters
			// reverses both.
			Filter filter = this.getFilter();
			int visibleIndex = this.unbindDataGrid();
			this.itemBindingListManager.Filter = filter;
			this.bindDataGrid(visibleIndex);
			this.dataGridViewItem.Refresh();
			this.buttonUp.Enabled = false;
			this.buttonDown.Enabled = false;
			this.dataGridViewItem.GridColor = Color.RoyalBlue;
			this.focusDataGrid();
		}

		// filter areas button event handler

		private void FilterAreasClick(object sender, EventArgs e) {
			AreaFilter frm = new AreaFilter();
			// Built from a copy of the current list, so the dialog offers areas from unsaved edits
			// too.
			NamespaceCollection nsc = this.itemBindingListManager.copyListToItemCollection().getNamespaces(true);
			frm.init(nsc, this.deselected);
			if(frm.ShowDialog() == DialogResult.OK) {
				this.deselected = frm.DeselectedNamespaces;
				setFilterAreasText(nsc, this.deselected);
			}
			// The filter is applied again whether the dialog was confirmed or cancelled.
			ButtonFilterClick(null, null);
		}

		void itemBindingListManager_ListChangedEvent(ItemBindingListManager iblm) {
			// Works on a copy of the current list, so the level choices and area counts follow
			// unsaved edits.
			ItemCollection ics = this.itemBindingListManager.copyListToItemCollection();
			NamespaceCollection nsc = ics.getNamespaces(true);
			this.setFilterLevels(ics);
			setFilterAreasText(nsc, deselected);
			// Mono does not refresh the bound detail boxes when the grid sets a property, so each
			// box that is not being edited reads its value again.
			foreach(Control box in new Control[] { detailDescription, detailBible, detailLiterature, detailLinks, detailInfo }) {
				if(!box.Focused) {
					// Each box has one binding, to a property of the current entry, so index 0 is
					// that binding.
					box.DataBindings[0].ReadValue();
				}
			}
		}

		// filter buttons event handler

		private void ClearFilterClick(object sender, EventArgs e) {
			this.clearAllFilters();
			this.focusDataGrid();
		}

		/// <summary>
		/// Resets every filter field, shows the full list and enables the move buttons again. The
		/// constructor calls it before any importer or manager exists, and the null checks below
		/// cover that case.
		/// </summary>
		private void clearAllFilters() {
			// filter text fields

			this.yearFrom.Text = "";
			this.yearTo.Text = "";
			// The from-calendar starts at the before-Christ short name and the to-calendar at the
			// after-Christ one.
			this.calenderFrom.Text = BigDateTime.BeforeChristShortString;
			this.calenderTo.Text = BigDateTime.AfterChristShortString;
			this.deselected = new NamespaceCollection(false);
			NamespaceCollection nsc;
			// Before an importer has its items, the areas text reads 0/0.
			if(this.Importer == null || this.Importer.Items == null) {
				nsc = new NamespaceCollection(false);
			} else {
				nsc = this.Importer.Items.getNamespaces(false);
			}
			// deselected was just emptied, so the selected count equals the total unless that
			// total is 0.
			int selected = nsc.Namespaces.Count - deselected.Namespaces.Count;
			if(selected < 0) {
				selected = 0;
			}
			this.filterAreas.Text = Config.Instance.Translator.translate("Areas", "Bereiche") + " (" + selected + "/" + nsc.Namespaces.Count + ")";
			this.textBoxText.Text = "";
			this.filterLevel.Text = "";

			if(this.itemBindingListManager != null) {
				int visibleIndex = this.unbindDataGrid();
				this.itemBindingListManager.Filter = null;
				this.bindDataGrid(visibleIndex);
			}

			this.buttonUp.Enabled = true;
			this.buttonDown.Enabled = true;
			this.dataGridViewItem.GridColor = SystemColors.ControlDark;
		}

		#endregion filter buttons

		#region  detail  button search link events

		private void ButtonSearchGoogleClick(object sender, EventArgs e) {
			// The query prefix comes from the translator, so each language can point to its own
			// search address.
			if(this.dataGridViewItem.CurrentRow != null && this.dataGridViewItem.CurrentRow.DataBoundItem != null) {
				HistoryUtils.Shell.open(Config.Instance.Translator.translate("SearchGoogle", "https://www.google.com/search?q=") + this.encodeDetailItem());
			}

		}

		private void ButtonSerachWikipediaClick(object sender, EventArgs e) {
			if(this.dataGridViewItem.CurrentRow != null && this.dataGridViewItem.CurrentRow.DataBoundItem != null) {
				// This search sends only the entry name, without its area names.
				HistoryUtils.Shell.open(Config.Instance.Translator.translate("SearchWikipedia", "http://de.wikipedia.org/wiki/Special:Search?search=") + this.encodeDetailItem(false));
			}
		}

		private void ButtonSearchYoutubeClick(object sender, EventArgs e) {
			if(this.dataGridViewItem.CurrentRow != null && this.dataGridViewItem.CurrentRow.DataBoundItem != null) {
				HistoryUtils.Shell.open(Config.Instance.Translator.translate("SearchYoutube", "http://www.youtube.com/results?search_query=") + this.encodeDetailItem());
			}
		}

		/// <summary>
		/// Escapes the entry name and, if asked, appends each area name from the entry's own area
		/// up to the root, stopping at a nameless area. Example: an entry "Rome" in area B below
		/// area A gives "Rome+B+A"; a space in a name becomes %20. Returns null when the current
		/// row index is negative.
		/// </summary>
		private string encodeDetailItem(bool addNamespaces = true) { 
			if(this.dataGridViewItem.CurrentRow.Index < 0) {
				return null;
			}
			string val = Uri.EscapeDataString(((ItemView)this.dataGridViewItem.CurrentRow.DataBoundItem).Item.Name);
			if(addNamespaces) {
				Namespace ns = ((ItemView)this.dataGridViewItem.CurrentRow.DataBoundItem).Item.Namespace;
				while(ns != null && ns.Name != "") {
					val = val + "+" + Uri.EscapeDataString(ns.Name);
					ns = ns.Parent;
				}
			}
			return val;
		}

		#endregion detail buttons link events

		#region details

		/// <summary>
		/// Clears the title first, so it stays empty when there is no current entry. A 1x1 bitmap
		/// replaces the old image when the entry has none.
		/// </summary>
		private void setImage() {
			this.paneltitle.Text = "";
			if(this.itemBindingListManager != null && this.itemBindingListManager.BindingSource.Position >= 0) {
				Item item = ((ItemView)this.itemBindingListManager.BindingSource.Current).Item;
				System.Drawing.Image img = this.DrawingManager.getImageForItem(item, false);
				if(img != null) {
					this.itemImage.Visible = true;
					this.itemImage.SizeMode = DrawingManager.getSizeMode(this.itemImage, img);
					this.itemImage.Image = img;
				} else {
					this.itemImage.Image = new Bitmap(1, 1);
				}
				this.paneltitle.Text = item.DisplayText;
			}
		}

		/// <summary>
		/// Runs when another entry becomes current.
		/// </summary>
		private void BindingSourceItemsCurrentChanged(object sender, EventArgs e) {
			this.setImage();
			this.setLine();
		}

		/// <summary>
		/// Also runs when a property of the current entry changes, so the image and line number
		/// follow edits.
		/// </summary>
		private void BindingSourceItemsCurrentItemChanged(object sender, EventArgs e) { 
			this.setImage();
			this.setLine();
		}

		/// <summary>
		/// Shows the 1-based position of the current entry. Above 99999 it shows thousands with a
		/// T, to fit the five-digit label; for example, position 123456 shows "123T".
		/// </summary>
		private void setLine() {
			int pos = this.bindingSourceItems.IndexOf(this.bindingSourceItems.Current);
			if(pos >= 0) {
				this.labelLineNr.Visible = true;
				this.labelLine.Visible = true;
				string suffix = "";
				pos = pos + 1;
				if(pos > 99999) {
					pos = pos / 1000;
					suffix = "T";
				}
				this.labelLineNr.Text = pos.ToString() + suffix;
			} else {
				this.labelLineNr.Visible = false;
				this.labelLine.Visible = false;
			}

		}

		/// <summary>
		/// Only the file name is stored, without its folder, together with the width and height; a
		/// null image clears the entry's image.
		/// </summary>
		public void setImageForCurrent(string img, int width, int height) {
			this.itemBindingListManager.StartOfEditing();
			try {
				ItemView iv;
				iv = this.itemBindingListManager.BindingSource.Current as ItemView;
				if(iv != null) {
					if(img != null) {
						iv.Image = Item.ToImageString(Path.GetFileName(img), width, height);
					} else {
						iv.Image = null;
					}
				}
			} finally {
				this.itemBindingListManager.EndOfEditing(true);
			}
		}
		/// <summary>
		/// Changes every selected row's entry in one StartOfEditing and EndOfEditing pair.
		/// </summary>
		public void setImageForSelected(string img, int width, int height) {
			this.itemBindingListManager.StartOfEditing();
			try {
				foreach(DataGridViewRow dgvr in this.dataGridViewItem.Rows) { 
					if(dgvr.Selected) {
						ItemView iv = dgvr.DataBoundItem as ItemView;
						if(iv != null) {
							if(img != null) {
								iv.Image = Item.ToImageString(Path.GetFileName(img), width, height);
							} else {
								iv.Image = null;
							}
						}
					}
				}
			} finally {
				this.itemBindingListManager.EndOfEditing(true);
			}
		}
		/// <summary>
		/// Changes every row bound to the grid, which means every entry that passes the filter, not
		/// only the rows on screen.
		/// </summary>
		public void setImageForVisible(string img, int width, int height) {
			this.itemBindingListManager.StartOfEditing();
			try {
				foreach(DataGridViewRow dgvr in this.dataGridViewItem.Rows) {
					ItemView iv = dgvr.DataBoundItem as ItemView;
					if(iv != null) {
						if(img != null) {
							iv.Image = Item.ToImageString(Path.GetFileName(img), width, height);
						} else {
							iv.Image = null;
						}
					}
				}
			} finally {
				this.itemBindingListManager.EndOfEditing(true);
			}
		}



		private void buttonShareFile_Click(object sender, EventArgs e) {
			// A null file name means the zip could not be prepared; the user has already been
			// told.
			string zipfilename = uploadBuildZipFile();
			if(zipfilename != null) {
				uploadToWebPage(zipfilename);
			}
			focusDataGrid();
		}

		/// <summary>
		/// Returns the zip path, or null when an old zip of that name cannot be deleted.
		/// </summary>
		private string uploadBuildZipFile() {
			// Pending changes, the grid's included, are written first, so the zip holds the saved
			// file.
			this.setValuesToImporter();
			if(Importer.isModified()) {
				Importer.save();
				this.itemBindingListManager.resetModifiedFlag();
			}
			string lastFile = this.Importer.Resource;
			// Example: a file named Data.XML gives data.xml.zip in the same folder; only the file
			// name part is lowercased.
			string zipfilename = Path.Combine(Path.GetDirectoryName(lastFile), Path.GetFileName(lastFile).ToLower()) + ".zip";
			if(File.Exists(zipfilename)) {
				try {
					File.Delete(zipfilename);
				} catch {
					MessageBox.Show(HistoryUtils.Config.Instance.Translator.translate("UnableToCreateZipFile", "Das Zipfile für den Upload kann nicht vorbereitet werden."));
					return null;
				}
			}
			ICSharpCode.SharpZipLib.Zip.ZipFile zipFile = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(zipfilename);
			zipFile.BeginUpdate();
			// The data file goes into the zip root under its own name, and each image goes into an
			// images folder.
			zipFile.Add(lastFile, Path.GetFileName(lastFile));
			// only the items images
			IList<string> imgFileNames = getImageFileNames();
			foreach(string img in imgFileNames) {
				zipFile.Add(img, "images\\" + Path.GetFileName(img));
			}
			// The entries are written to disk only by CommitUpdate; Close then releases the file.
			zipFile.CommitUpdate();
			zipFile.Close();
			zipFile = null;
			return zipfilename;
		}

		/// <summary>
		/// One entry per item whose image resolves to a file name. Items without an image, or whose
		/// image file is missing, are skipped.
		/// </summary>
		private IList<string> getImageFileNames() {
			// Reads Importer.AllItems, which setValuesToImporter has just refreshed in
			// uploadBuildZipFile.
			IList<string> myimges = new List<string>();
			string imageString, imageFile;
			foreach(Item item in Importer.AllItems) {
				imageString = DrawingManager.getImageFileName(item);
				if(imageString != null) {
					imageFile = Item.ToImageFileName(imageString);
					if(imageFile != null && File.Exists(imageFile)) {
						myimges.Add(imageFile);
					}
				}
			}
			return myimges;
		}

		private void uploadToWebPage(string zipfilename) {
			// Only tells the user where the zip is and where to send it; nothing is sent from
			// here.
			MessageBox.Show(Config.Instance.Translator.translate("Upload1", "Senden Sie bitte")+" "+zipfilename+" "+ Config.Instance.Translator.translate("Upload2", "an historyexplorer@mail.example"));
		}
		#endregion //

		#region saving

		private void ButtonDiscardClick(object sender, EventArgs e) {
			if(MessageBox.Show(HistoryUtils.Config.Instance.Translator.translate("WarnReload", "Möchten Sie die Datei tatsächlich neu laden? Alle Änderungen gehen verloren."), HistoryUtils.Config.Instance.Translator.translate("Warning", "Warnung"), MessageBoxButtons.OKCancel) == DialogResult.OK) {
				// Undo/redo is cleared so that undo cannot bring back the discarded edits.
				// Like the other list changes, the new list is filled while the grid is detached.
				int visibleIndex = this.unbindDataGrid();
				// reload reads the file again; resetItems puts the reloaded entries into the list
				// the grid is bound to.
				Importer.reload();
				this.itemBindingListManager.resetItems(this.Importer.AllItems);
				this.itemBindingListManager.clearUndoRedo();
				this.bindDataGrid(visibleIndex);
			}
			focusDataGrid();
		}

		private void focusDataGrid() {
			// The handlers end here because the Delete branch of ProcessCmdKey acts only while the
			// grid has focus.
			this.dataGridViewItem.Focus();
		}

		private void ButtonSaveClick(object sender, EventArgs e) { 
			// The grid's list is written to the importer before saving. The file name is compared
			// before and after saving, and the tab is renamed only when it differs.
			this.setValuesToImporter();
			string unchangedResource = Importer.Resource;
			if(EditorPanel.saveImporter(Importer)) {
				// The modified flag is reset only when saveImporter reports success.
				this.itemBindingListManager.resetModifiedFlag();
			}
			if(unchangedResource != Importer.Resource) {
				this.EditorManager.changeTabName(Path.GetFileName(Importer.Resource));
			}
			this.buttonSelectImage.Enabled = DataManager.Importer.Information.ImageBase != null;
			this.focusDataGrid();
		}

		private void ButtonSaveAsClick(object sender, EventArgs e) {
			// Group importers cannot be saved under a new name; for them the click only refocuses
			// the grid.
			if(!DataManager.Importer.IsGroupImporter) {
				NewFile frm = new NewFile();
				// Directory
				frm.Directory = Path.GetDirectoryName(Importer.Resource);
				if(frm.Directory == "") {
					frm.Directory = Config.Instance.LastPathForImport;
				}
				if(frm.Directory == "" || !Directory.Exists(frm.Directory)) {
					frm.Directory = Config.Instance.UserFolder;
				}
				frm.MayChangeDirectory = true;
				// Name
				frm.Name = Path.GetFileName(Importer.Resource);
				if(frm.ShowDialog() == DialogResult.OK) {
					//Save on disk!!!

					this.setValuesToImporter();

					// The new name is set before saving, so save writes to the chosen file; the
					// file is then added to the recent files list and the settings are saved.
					this.Importer.setResource(frm.Resource);
					this.Importer.save();
					this.itemBindingListManager.resetModifiedFlag();
					Config.Instance.addEntryToRecentFilesList(frm.Resource);
					Config.Instance.save();

					this.EditorManager.changeTabName(Path.GetFileName(Importer.Resource));
					this.buttonSelectImage.Enabled = DataManager.Importer.Information.ImageBase != null;
				}
			}
			focusDataGrid();
		}

		/// <summary>
		/// Enter in any filter field applies the filter at once.
		/// </summary>
		private void EnterKeyPress(object sender, KeyPressEventArgs e) {
			if(e.KeyChar == '\r') {
				this.ButtonFilterClick(null, null);
			}
		}

		/// <summary>
		/// Left empty, so data errors from the binding source are ignored.
		/// </summary>
		private void BindingSourceItemsDataError(object sender, BindingManagerDataErrorEventArgs e) {

		}

		private void dataGridViewItem_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			e.ThrowException = false;
		}
		#endregion saving

		/// <summary>
		/// Opens the viewer only for an entry with a non-blank image. The control must be hosted in
		/// a MainForm, since the form is cast to that type.
		/// </summary>
		private void ItemImageClick(object sender, EventArgs e) {
			ViewImage frm = new ViewImage();
			frm.DrawingManager = this.DrawingManager;
			frm.MainForm = (MainForm)this.FindForm();
			if(this.dataGridViewItem.CurrentRow != null) {
				ItemView iv = (ItemView)this.dataGridViewItem.CurrentRow.DataBoundItem;
				if(iv != null && iv.Item != null && iv.Item.Image != null && iv.Item.Image.Trim() != "") {
					frm.Item = iv.Item;
					frm.ShowDialog();
				}
			}
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e) {
			if(this.dataGridViewItem.CurrentRow != null) {
				ItemView iv = (ItemView)this.dataGridViewItem.CurrentRow.DataBoundItem;
				if(iv != null && iv.Item != null && iv.Item.Namespace != null) {
					RenameCategory frm = new RenameCategory();
					// Both names start as the current entry's full area name; the rename runs only
					// when the dialog returns OK and neither name is empty.
					frm.NewName = iv.Item.Namespace.FullName;
					frm.OldName = iv.Item.Namespace.FullName;
					if(frm.ShowDialog() == DialogResult.OK && frm.OldName != "" && frm.NewName != "") {
						int visibleIndex = this.unbindDataGrid();
						int modified = 0;
						this.itemBindingListManager.StartOfEditing();
						try {
							string myns;
							// Goes through the binding source, so only entries that pass the
							// current filter are renamed.
							foreach(ItemView view in this.bindingSourceItems) {
								if(view != null && view.Namespace != null) {
									myns = view.Namespace;
									// The area and the areas below it are renamed, so entries below
									// the renamed area keep their remaining path. The count shown is
									// the number of rows changed.
									if(myns == frm.OldName || myns.StartsWith(frm.OldName + ".")) {
										// Example: renaming "A.B" to "C" turns "A.B" into "C" and
										// "A.B.D" into "C.D", while "A.BX" stays as it is because
										// the prefix test needs a dot after the old name.
										myns = myns.Substring(frm.OldName.Length);
										view.Namespace = frm.NewName + myns;
										modified++;
									}
								}
							}
						} finally {
							// In finally, so the grid is rebound, the count shown and EndOfEditing
							// run even when a rename throws.
							this.bindDataGrid(visibleIndex);
							MessageBox.Show(modified+" "+Config.Instance.Translator.translate("renamed", "Bereiche umbenannt."));
							this.itemBindingListManager.EndOfEditing(true);
						}
					}
				}
			}
		}

		/// <summary>
		/// The menu opens only when the current row's entry has an area; otherwise opening is
		/// cancelled.
		/// </summary>
		private void ContextMenuStripNamespaceOpening(object sender, System.ComponentModel.CancelEventArgs e) {
			if(this.dataGridViewItem.CurrentRow != null) {
				ItemView iv = (ItemView)this.dataGridViewItem.CurrentRow.DataBoundItem;
				if(iv != null && iv.Item != null && iv.Item.Namespace != null) {
					return;
				}
			}
			e.Cancel = true;
		}

		private void TabControlDetailSelectedIndexChanged(object sender, EventArgs e) {
			this.focusDataGrid();
		}

		public void selected() {
			focusDataGrid();
		}

		private void DataGridViewItemRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
			// Entries that are neither valid nor empty are drawn red in columns 0 to 16. Empty
			// entries and the new-row line, which has no bound item, stay black.
			ItemView iv = (ItemView)this.dataGridViewItem.Rows[e.RowIndex].DataBoundItem;
			if(iv != null && !iv.Item.isOk() && !iv.Item.isEmpty()) {
				for(int i = 0; i < 17; i++) {
					this.dataGridViewItem[i,e.RowIndex].Style.ForeColor = Color.Red;	
				}
			} else {
				for(int i = 0; i < 17; i++) {
					this.dataGridViewItem[i, e.RowIndex].Style.ForeColor = Color.Black;
				}
			}
		}

		/// <summary>
		/// Mono only: the entry that the grid added for its new-row line, until the user leaves it.
		/// </summary>
		private ItemView gridEntry = null;

		/// <summary>
		/// Mono's grid fails where it adds the entry of its new-row line while that line is
		/// current: it removes the current line and cancels what it just added. So when the user
		/// steps onto the line, the last entry is made current first. When the grid itself moves
		/// onto the next new-row line after its entry, it adds nothing (the list takes no new
		/// entries until endGridEntry).
		/// </summary>
		private void DataGridViewItemCellEnter(object sender, DataGridViewCellEventArgs e) { 
			// Windows returns here; the steps below apply only on Unix.
			if(System.Environment.OSVersion.Platform != PlatformID.Unix) {
				return;
			}
			// A row index at or beyond the number of entries is the new-row line.
			bool newRowLine = e.RowIndex >= this.bindingSourceItems.Count;
			if(this.gridEntry == null) {
				if(newRowLine) {
					// No pending entry: the user is moved to the row above. On an empty list (row
					// 0) the current cell is cleared instead.
					this.dataGridViewItem.CurrentCell = e.RowIndex > 0 ? this.dataGridViewItem[e.ColumnIndex, e.RowIndex - 1] : null;
				}
			} else if(newRowLine || this.bindingSourceItems[e.RowIndex] != this.gridEntry) {
				if(newRowLine) {
					this.setAllowNew(false);
				}
				this.BeginInvoke(new MethodInvoker(this.endGridEntry));
			}
		}

		/// <summary>
		/// Once the grid has left the entry it added, drops it if it is still empty; where the
		/// grid then stands on the new-row line, steps onto it again so that it adds the next entry.
		/// </summary>
		private void endGridEntry() {
			// AllowNew is switched back on first, so the new-row line can add an entry again.
			this.setAllowNew(true);
			DataGridViewCell cell = this.dataGridViewItem.CurrentCell;
			// Nothing to end when no entry is pending or the grid still stands on it.
			if(this.gridEntry == null || (cell != null && cell.RowIndex < this.bindingSourceItems.Count && this.bindingSourceItems[cell.RowIndex] == this.gridEntry)) {
				return;
			}
			// Entries left empty are removed; an entry with any content stays in the list.
			if(this.gridEntry.Item.isEmpty()) {
				this.itemBindingListManager.BindingList.Remove(this.gridEntry);
			}
			this.gridEntry = null;
			// Stepping to the row above and back makes the grid enter the new-row line again, this
			// time with AllowNew on, so it adds the next entry.
			if(cell != null && cell.RowIndex == this.dataGridViewItem.NewRowIndex && cell.RowIndex > 0) {
				this.dataGridViewItem.CurrentCell = this.dataGridViewItem[cell.ColumnIndex, cell.RowIndex - 1];
				this.dataGridViewItem.CurrentCell = this.dataGridViewItem[cell.ColumnIndex, cell.RowIndex];
			}
		}

		/// <summary>
		/// Sets whether the list takes new entries without telling the grid, which would rebuild
		/// its rows.
		/// </summary>
		private void setAllowNew(bool allowNew) {
			System.ComponentModel.BindingList<ItemView> list = this.itemBindingListManager.BindingList;
			list.RaiseListChangedEvents = false;
			list.AllowNew = allowNew;
			list.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Double-clicking an empty chart start or end cell fills it with the middle of the entry's
		/// start or end period, without the calendar. Nothing changes when the date is now or
		/// today, or when the cell already holds a value.
		/// </summary>
		private void DataGridViewItemCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
			ItemView iv = (ItemView)this.bindingSourceItems.Current;
			if(e.ColumnIndex < 0 || e.RowIndex < 0 || iv == null) {
				return;
			}
			if(dataGridViewItem.Columns[e.ColumnIndex].Name == "ChartStartDateTime" && iv.StartDateTime != null && iv.StartDateTime != "") {
				if(iv.Item.Start.DateIsNow || iv.Item.Start.DateIsToday) {
					return;
				}
				BigDateTime bdt = iv.Item.Start.getPeriodMiddle(0, true);
				bdt.PreferedDisplayFormat = BigDateTime.DisplayFormat.without_calender;
				if(this.dataGridViewItem[e.ColumnIndex, e.RowIndex].Value == null) {
					this.dataGridViewItem[e.ColumnIndex, e.RowIndex].Value = bdt.DisplayTextNoCal;
				}
			}
			if(dataGridViewItem.Columns[e.ColumnIndex].Name == "ChartEndDateTime" && iv.EndDateTime != null && iv.EndDateTime != "") {
				if(iv.Item.End.DateIsNow || iv.Item.End.DateIsToday) {
					return;
				}
				BigDateTime bdt = iv.Item.End.getPeriodMiddle(0, true);
				bdt.PreferedDisplayFormat = BigDateTime.DisplayFormat.without_calender;
				if(this.dataGridViewItem[e.ColumnIndex, e.RowIndex].Value == null) {
					this.dataGridViewItem[e.ColumnIndex, e.RowIndex].Value = bdt.DisplayTextNoCal;
				}
			}

				
		}

		#region Windows Forms Designer generated code

		/// <summary>
		/// Owns the binding source and the context menu; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of Columns.AddRange fixes the column indexes used elsewhere. setLanguage
		/// translates indexes 0 to 17 (up to ImageAvailable), and the Delete key and row painting touch
		/// indexes 0 to 16 (up to Level).
		/// Inserting or moving a column here shifts all of them.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.buttonFileDetails = new System.Windows.Forms.Button();
			this.itemDataSource = new ItemDataSource();
			this.groupBoxItem = new System.Windows.Forms.GroupBox();
			this.paneltitle = new System.Windows.Forms.Label();
			this.buttonSelectImage = new System.Windows.Forms.Button();
			this.itemImage = new System.Windows.Forms.PictureBox();
			this.tabControlDetail = new System.Windows.Forms.TabControl();
			this.details = new System.Windows.Forms.TabPage();
			this.detailDescription = new System.Windows.Forms.TextBox();
			this.bindingSourceItems = new System.Windows.Forms.BindingSource(this.components);
			this.bible = new System.Windows.Forms.TabPage();
			this.detailBible = new System.Windows.Forms.TextBox();
			this.books = new System.Windows.Forms.TabPage();
			this.detailLiterature = new System.Windows.Forms.TextBox();
			this.links = new System.Windows.Forms.TabPage();
			this.buttonSearchYoutube = new System.Windows.Forms.Button();
			this.buttonSerachWikipedia = new System.Windows.Forms.Button();
			this.buttonSearchGoogle = new System.Windows.Forms.Button();
			this.detailLinks = new System.Windows.Forms.RichTextBox();
			this.iteminfo = new System.Windows.Forms.TabPage();
			this.detailInfo = new System.Windows.Forms.TextBox();
			this.dataGridViewItem = new System.Windows.Forms.DataGridView();
			this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Namespace = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStripNamespace = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StartDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ChartStartDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StartDateTimeCalender = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.StartDateTimeReliability = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.EndDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ChartEndDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EndDateTimeCalender = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.EndDateTimeReliability = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Bibletexts = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Bibliography = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Author = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ImageAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.itemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.namespaceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.startDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.startDateTimeCalenderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.startDateTimeReliabilityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.endDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.endDateTimeCalenderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.endDateTimeReliabilityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.linksDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bibliographyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bibletextsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.authorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.levelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.imageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBoxFilter = new System.Windows.Forms.GroupBox();
			this.filterAreas = new System.Windows.Forms.Button();
			this.textBoxText = new System.Windows.Forms.TextBox();
			this.labelText = new System.Windows.Forms.Label();
			this.buttonFilter = new System.Windows.Forms.Button();
			this.clearFilter = new System.Windows.Forms.Button();
			this.filterLevel = new System.Windows.Forms.ComboBox();
			this.labelLevel2 = new System.Windows.Forms.Label();
			this.calenderTo = new System.Windows.Forms.ComboBox();
			this.yearTo = new System.Windows.Forms.TextBox();
			this.labelTo = new System.Windows.Forms.Label();
			this.calenderFrom = new System.Windows.Forms.ComboBox();
			this.yearFrom = new System.Windows.Forms.TextBox();
			this.labelFrom = new System.Windows.Forms.Label();
			this.buttonDiscard = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonSaveAs = new System.Windows.Forms.Button();
			this.buttonShareFile = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonAddBefore = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.labelLine = new System.Windows.Forms.Label();
			this.labelLineNr = new System.Windows.Forms.Label();
			this.groupBoxItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemImage)).BeginInit();
			this.tabControlDetail.SuspendLayout();
			this.details.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceItems)).BeginInit();
			this.bible.SuspendLayout();
			this.books.SuspendLayout();
			this.links.SuspendLayout();
			this.iteminfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).BeginInit();
			this.contextMenuStripNamespace.SuspendLayout();
			this.groupBoxFilter.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonFileDetails
			// 
			this.buttonFileDetails.Location = new System.Drawing.Point(136, 7);
			this.buttonFileDetails.Name = "buttonFileDetails";
			this.buttonFileDetails.Size = new System.Drawing.Size(126, 23);
			this.buttonFileDetails.TabIndex = 0;
			this.buttonFileDetails.Text = "Datei Details";
			this.buttonFileDetails.UseVisualStyleBackColor = true;
			this.buttonFileDetails.Click += new System.EventHandler(this.ButtonFileDetailsClick);
			// 
			// itemDataSource
			// 
			this.itemDataSource.Location = new System.Drawing.Point(64, 483);
			this.itemDataSource.Name = "itemDataSource";
			this.itemDataSource.Size = new System.Drawing.Size(124, 44);
			this.itemDataSource.TabIndex = 1;
			this.itemDataSource.Visible = false;
			// 
			// groupBoxItem
			// 
			this.groupBoxItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxItem.BackgroundImage")));
			this.groupBoxItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBoxItem.Controls.Add(this.paneltitle);
			this.groupBoxItem.Controls.Add(this.buttonSelectImage);
			this.groupBoxItem.Controls.Add(this.itemImage);
			this.groupBoxItem.Controls.Add(this.tabControlDetail);
			this.groupBoxItem.Location = new System.Drawing.Point(3, 98);
			this.groupBoxItem.Name = "groupBoxItem";
			this.groupBoxItem.Size = new System.Drawing.Size(802, 145);
			this.groupBoxItem.TabIndex = 4;
			this.groupBoxItem.TabStop = false;
			this.groupBoxItem.Text = "Eintrag Details";
			// 
			// paneltitle
			// 
			this.paneltitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.paneltitle.BackColor = System.Drawing.Color.Transparent;
			this.paneltitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paneltitle.Location = new System.Drawing.Point(400, 19);
			this.paneltitle.Margin = new System.Windows.Forms.Padding(3);
			this.paneltitle.Name = "paneltitle";
			this.paneltitle.Padding = new System.Windows.Forms.Padding(3);
			this.paneltitle.Size = new System.Drawing.Size(392, 19);
			this.paneltitle.TabIndex = 16;
			// 
			// buttonSelectImage
			// 
			this.buttonSelectImage.Location = new System.Drawing.Point(6, 115);
			this.buttonSelectImage.Name = "buttonSelectImage";
			this.buttonSelectImage.Size = new System.Drawing.Size(95, 23);
			this.buttonSelectImage.TabIndex = 15;
			this.buttonSelectImage.Text = "Bild auswählen";
			this.buttonSelectImage.UseVisualStyleBackColor = true;
			this.buttonSelectImage.Click += new System.EventHandler(this.ButtonSelectImageClick);
			// 
			// itemImage
			// 
			this.itemImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.itemImage.BackColor = System.Drawing.Color.Transparent;
			this.itemImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemImage.Location = new System.Drawing.Point(6, 19);
			this.itemImage.Name = "itemImage";
			this.itemImage.Size = new System.Drawing.Size(95, 90);
			this.itemImage.TabIndex = 14;
			this.itemImage.TabStop = false;
			this.itemImage.Click += new System.EventHandler(this.ItemImageClick);
			// 
			// tabControlDetail
			// 
			this.tabControlDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlDetail.Controls.Add(this.details);
			this.tabControlDetail.Controls.Add(this.bible);
			this.tabControlDetail.Controls.Add(this.books);
			this.tabControlDetail.Controls.Add(this.links);
			this.tabControlDetail.Controls.Add(this.iteminfo);
			this.tabControlDetail.Location = new System.Drawing.Point(107, 19);
			this.tabControlDetail.Name = "tabControlDetail";
			this.tabControlDetail.SelectedIndex = 0;
			this.tabControlDetail.Size = new System.Drawing.Size(689, 119);
			this.tabControlDetail.TabIndex = 12;
			this.tabControlDetail.SelectedIndexChanged += new System.EventHandler(this.TabControlDetailSelectedIndexChanged);
			// 
			// details
			// 
			this.details.BackColor = System.Drawing.Color.White;
			this.details.Controls.Add(this.detailDescription);
			this.details.ForeColor = System.Drawing.SystemColors.ControlText;
			this.details.Location = new System.Drawing.Point(4, 22);
			this.details.Margin = new System.Windows.Forms.Padding(0);
			this.details.Name = "details";
			this.details.Size = new System.Drawing.Size(681, 93);
			this.details.TabIndex = 0;
			this.details.Text = "Details";
			// 
			// detailDescription
			// 
			this.detailDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.detailDescription.BackColor = System.Drawing.Color.White;
			this.detailDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceItems, "Description", true));
			this.detailDescription.Location = new System.Drawing.Point(0, 0);
			this.detailDescription.Multiline = true;
			this.detailDescription.Name = "detailDescription";
			this.detailDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.detailDescription.Size = new System.Drawing.Size(681, 94);
			this.detailDescription.TabIndex = 0;
			// 
			// bindingSourceItems
			// 
			this.bindingSourceItems.DataSource = this.itemDataSource;
			this.bindingSourceItems.Position = 0;
			this.bindingSourceItems.DataError += new System.Windows.Forms.BindingManagerDataErrorEventHandler(this.BindingSourceItemsDataError);
			this.bindingSourceItems.CurrentChanged += new System.EventHandler(this.BindingSourceItemsCurrentChanged);
			this.bindingSourceItems.CurrentItemChanged += new System.EventHandler(this.BindingSourceItemsCurrentItemChanged);
			// 
			// bible
			// 
			this.bible.BackColor = System.Drawing.Color.White;
			this.bible.Controls.Add(this.detailBible);
			this.bible.Location = new System.Drawing.Point(4, 22);
			this.bible.Name = "bible";
			this.bible.Size = new System.Drawing.Size(681, 93);
			this.bible.TabIndex = 2;
			this.bible.Text = "Bibel";
			// 
			// detailBible
			// 
			this.detailBible.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.detailBible.BackColor = System.Drawing.Color.White;
			this.detailBible.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceItems, "Bibletexts", true));
			this.detailBible.Location = new System.Drawing.Point(0, 0);
			this.detailBible.Multiline = true;
			this.detailBible.Name = "detailBible";
			this.detailBible.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.detailBible.Size = new System.Drawing.Size(681, 94);
			this.detailBible.TabIndex = 1;
			// 
			// books
			// 
			this.books.BackColor = System.Drawing.Color.White;
			this.books.Controls.Add(this.detailLiterature);
			this.books.Location = new System.Drawing.Point(4, 22);
			this.books.Name = "books";
			this.books.Padding = new System.Windows.Forms.Padding(3);
			this.books.Size = new System.Drawing.Size(681, 93);
			this.books.TabIndex = 1;
			this.books.Text = "Literatur";
			// 
			// detailLiterature
			// 
			this.detailLiterature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.detailLiterature.BackColor = System.Drawing.Color.White;
			this.detailLiterature.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceItems, "Bibliography", true));
			this.detailLiterature.Location = new System.Drawing.Point(0, 0);
			this.detailLiterature.Multiline = true;
			this.detailLiterature.Name = "detailLiterature";
			this.detailLiterature.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.detailLiterature.Size = new System.Drawing.Size(685, 94);
			this.detailLiterature.TabIndex = 1;
			// 
			// links
			// 
			this.links.BackColor = System.Drawing.Color.White;
			this.links.Controls.Add(this.buttonSearchYoutube);
			this.links.Controls.Add(this.buttonSerachWikipedia);
			this.links.Controls.Add(this.buttonSearchGoogle);
			this.links.Controls.Add(this.detailLinks);
			this.links.Location = new System.Drawing.Point(4, 22);
			this.links.Name = "links";
			this.links.Size = new System.Drawing.Size(681, 93);
			this.links.TabIndex = 3;
			this.links.Text = "Links";
			// 
			// buttonSearchYoutube
			// 
			this.buttonSearchYoutube.Location = new System.Drawing.Point(3, 45);
			this.buttonSearchYoutube.Name = "buttonSearchYoutube";
			this.buttonSearchYoutube.Size = new System.Drawing.Size(141, 22);
			this.buttonSearchYoutube.TabIndex = 5;
			this.buttonSearchYoutube.Text = "Suchen auf Youtube";
			this.buttonSearchYoutube.UseVisualStyleBackColor = true;
			this.buttonSearchYoutube.Click += new System.EventHandler(this.ButtonSearchYoutubeClick);
			// 
			// buttonSerachWikipedia
			// 
			this.buttonSerachWikipedia.Location = new System.Drawing.Point(3, 1);
			this.buttonSerachWikipedia.Name = "buttonSerachWikipedia";
			this.buttonSerachWikipedia.Size = new System.Drawing.Size(141, 22);
			this.buttonSerachWikipedia.TabIndex = 4;
			this.buttonSerachWikipedia.Text = "Suche auf Wikipedia";
			this.buttonSerachWikipedia.UseVisualStyleBackColor = true;
			this.buttonSerachWikipedia.Click += new System.EventHandler(this.ButtonSerachWikipediaClick);
			// 
			// buttonSearchGoogle
			// 
			this.buttonSearchGoogle.Location = new System.Drawing.Point(3, 23);
			this.buttonSearchGoogle.Name = "buttonSearchGoogle";
			this.buttonSearchGoogle.Size = new System.Drawing.Size(141, 22);
			this.buttonSearchGoogle.TabIndex = 3;
			this.buttonSearchGoogle.Text = "Suchen auf Google";
			this.buttonSearchGoogle.UseVisualStyleBackColor = true;
			this.buttonSearchGoogle.Click += new System.EventHandler(this.ButtonSearchGoogleClick);
			// 
			// detailLinks
			// 
			this.detailLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.detailLinks.BackColor = System.Drawing.Color.White;
			this.detailLinks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceItems, "Links", true));
			this.detailLinks.Location = new System.Drawing.Point(147, 0);
			this.detailLinks.Name = "detailLinks";
			this.detailLinks.Size = new System.Drawing.Size(534, 94);
			this.detailLinks.TabIndex = 2;
			this.detailLinks.Text = "";
			this.detailLinks.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.DetailLinksLinkClicked);
			// 
			// iteminfo
			// 
			this.iteminfo.Controls.Add(this.detailInfo);
			this.iteminfo.Location = new System.Drawing.Point(4, 22);
			this.iteminfo.Name = "iteminfo";
			this.iteminfo.Padding = new System.Windows.Forms.Padding(3);
			this.iteminfo.Size = new System.Drawing.Size(681, 93);
			this.iteminfo.TabIndex = 4;
			this.iteminfo.Text = "Info";
			this.iteminfo.UseVisualStyleBackColor = true;
			// 
			// detailInfo
			// 
			this.detailInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.detailInfo.BackColor = System.Drawing.Color.White;
			this.detailInfo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceItems, "DisplayInformation", true));
			this.detailInfo.Location = new System.Drawing.Point(0, 0);
			this.detailInfo.Multiline = true;
			this.detailInfo.Name = "detailInfo";
			this.detailInfo.ReadOnly = true;
			this.detailInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.detailInfo.Size = new System.Drawing.Size(681, 94);
			this.detailInfo.TabIndex = 1;
			// 
			// dataGridViewItem
			// 
			this.dataGridViewItem.AllowUserToOrderColumns = true;
			this.dataGridViewItem.AllowUserToResizeRows = false;
			this.dataGridViewItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewItem.AutoGenerateColumns = false;
			this.dataGridViewItem.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ItemName,
			this.Namespace,
			this.StartDateTime,
			this.ChartStartDateTime,
			this.StartDateTimeCalender,
			this.StartDateTimeReliability,
			this.EndDateTime,
			this.ChartEndDateTime,
			this.EndDateTimeCalender,
			this.EndDateTimeReliability,
			this.Description,
			this.Bibletexts,
			this.Bibliography,
			this.dataGridViewTextBoxColumn1,
			this.Author,
			this.Group,
			this.Level,
			this.ImageAvailable,
			this.idDataGridViewTextBoxColumn,
			this.itemDataGridViewTextBoxColumn,
			this.itemNameDataGridViewTextBoxColumn,
			this.namespaceDataGridViewTextBoxColumn,
			this.startDateTimeDataGridViewTextBoxColumn,
			this.startDateTimeCalenderDataGridViewTextBoxColumn,
			this.startDateTimeReliabilityDataGridViewTextBoxColumn,
			this.endDateTimeDataGridViewTextBoxColumn,
			this.endDateTimeCalenderDataGridViewTextBoxColumn,
			this.endDateTimeReliabilityDataGridViewTextBoxColumn,
			this.descriptionDataGridViewTextBoxColumn,
			this.linksDataGridViewTextBoxColumn,
			this.bibliographyDataGridViewTextBoxColumn,
			this.bibletextsDataGridViewTextBoxColumn,
			this.authorDataGridViewTextBoxColumn,
			this.groupDataGridViewTextBoxColumn,
			this.levelDataGridViewTextBoxColumn,
			this.imageDataGridViewTextBoxColumn});
			this.dataGridViewItem.DataSource = this.bindingSourceItems;
			this.dataGridViewItem.Location = new System.Drawing.Point(36, 249);
			this.dataGridViewItem.Name = "dataGridViewItem";
			this.dataGridViewItem.Size = new System.Drawing.Size(769, 312);
			this.dataGridViewItem.TabIndex = 3;
			this.dataGridViewItem.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewItemCellEnter);
			this.dataGridViewItem.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewItemCellMouseDoubleClick);
			this.dataGridViewItem.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewItemCellMouseDown);
			this.dataGridViewItem.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewItemCellMouseUp);
			this.dataGridViewItem.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DataGridViewItemRowPrePaint);
			// 
			// ItemName
			// 
			this.ItemName.DataPropertyName = "ItemName";
			this.ItemName.HeaderText = "ItemName";
			this.ItemName.Name = "ItemName";
			// 
			// Namespace
			// 
			this.Namespace.ContextMenuStrip = this.contextMenuStripNamespace;
			this.Namespace.DataPropertyName = "Namespace";
			this.Namespace.HeaderText = "Namespace";
			this.Namespace.Name = "Namespace";
			this.Namespace.Width = 200;
			// 
			// contextMenuStripNamespace
			// 
			this.contextMenuStripNamespace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.renameToolStripMenuItem});
			this.contextMenuStripNamespace.MinimumSize = new System.Drawing.Size(150, 0);
			this.contextMenuStripNamespace.Name = "contextMenuStripNamespace";
			this.contextMenuStripNamespace.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.contextMenuStripNamespace.ShowImageMargin = false;
			this.contextMenuStripNamespace.Size = new System.Drawing.Size(174, 26);
			this.contextMenuStripNamespace.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripNamespaceOpening);
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.renameToolStripMenuItem.Text = "Kategorie umbenennen";
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
			// 
			// StartDateTime
			// 
			this.StartDateTime.DataPropertyName = "StartDateTime";
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.StartDateTime.DefaultCellStyle = dataGridViewCellStyle2;
			this.StartDateTime.HeaderText = "StartDateTime";
			this.StartDateTime.Name = "StartDateTime";
			this.StartDateTime.Width = 70;
			// 
			// ChartStartDateTime
			// 
			this.ChartStartDateTime.DataPropertyName = "ChartStartDateTime";
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ChartStartDateTime.DefaultCellStyle = dataGridViewCellStyle3;
			this.ChartStartDateTime.HeaderText = "ChartStartDateTime";
			this.ChartStartDateTime.Name = "ChartStartDateTime";
			this.ChartStartDateTime.Width = 40;
			// 
			// StartDateTimeCalender
			// 
			this.StartDateTimeCalender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.StartDateTimeCalender.DataPropertyName = "StartDateTimeCalender";
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.StartDateTimeCalender.DefaultCellStyle = dataGridViewCellStyle4;
			this.StartDateTimeCalender.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.StartDateTimeCalender.HeaderText = "StartDateTimeCalender";
			this.StartDateTimeCalender.Name = "StartDateTimeCalender";
			this.StartDateTimeCalender.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.StartDateTimeCalender.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.StartDateTimeCalender.Width = 39;
			// 
			// StartDateTimeReliability
			// 
			this.StartDateTimeReliability.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.StartDateTimeReliability.DataPropertyName = "StartDateTimeReliability";
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.StartDateTimeReliability.DefaultCellStyle = dataGridViewCellStyle5;
			this.StartDateTimeReliability.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.StartDateTimeReliability.HeaderText = "StartDateTimeReliability";
			this.StartDateTimeReliability.Name = "StartDateTimeReliability";
			this.StartDateTimeReliability.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.StartDateTimeReliability.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.StartDateTimeReliability.Width = 39;
			// 
			// EndDateTime
			// 
			this.EndDateTime.DataPropertyName = "EndDateTime";
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(242)))));
			this.EndDateTime.DefaultCellStyle = dataGridViewCellStyle6;
			this.EndDateTime.HeaderText = "EndDateTime";
			this.EndDateTime.Name = "EndDateTime";
			this.EndDateTime.Width = 70;
			// 
			// ChartEndDateTime
			// 
			this.ChartEndDateTime.DataPropertyName = "ChartEndDateTime";
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(242)))));
			this.ChartEndDateTime.DefaultCellStyle = dataGridViewCellStyle7;
			this.ChartEndDateTime.HeaderText = "ChartEndDateTime";
			this.ChartEndDateTime.Name = "ChartEndDateTime";
			this.ChartEndDateTime.Width = 40;
			// 
			// EndDateTimeCalender
			// 
			this.EndDateTimeCalender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.EndDateTimeCalender.DataPropertyName = "EndDateTimeCalender";
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(242)))));
			this.EndDateTimeCalender.DefaultCellStyle = dataGridViewCellStyle8;
			this.EndDateTimeCalender.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.EndDateTimeCalender.HeaderText = "EndDateTimeCalender";
			this.EndDateTimeCalender.Name = "EndDateTimeCalender";
			this.EndDateTimeCalender.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.EndDateTimeCalender.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.EndDateTimeCalender.Width = 39;
			// 
			// EndDateTimeReliability
			// 
			this.EndDateTimeReliability.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.EndDateTimeReliability.DataPropertyName = "EndDateTimeReliability";
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(242)))));
			this.EndDateTimeReliability.DefaultCellStyle = dataGridViewCellStyle9;
			this.EndDateTimeReliability.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.EndDateTimeReliability.HeaderText = "EndDateTimeReliability";
			this.EndDateTimeReliability.Name = "EndDateTimeReliability";
			this.EndDateTimeReliability.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.EndDateTimeReliability.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.EndDateTimeReliability.Width = 39;
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// Bibletexts
			// 
			this.Bibletexts.DataPropertyName = "Bibletexts";
			this.Bibletexts.HeaderText = "Bibletexts";
			this.Bibletexts.Name = "Bibletexts";
			// 
			// Bibliography
			// 
			this.Bibliography.DataPropertyName = "Bibliography";
			this.Bibliography.HeaderText = "Bibliography";
			this.Bibliography.Name = "Bibliography";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Links";
			this.dataGridViewTextBoxColumn1.HeaderText = "Links";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// Author
			// 
			this.Author.DataPropertyName = "Author";
			this.Author.HeaderText = "Author";
			this.Author.Name = "Author";
			// 
			// Group
			// 
			this.Group.DataPropertyName = "Group";
			this.Group.HeaderText = "Group";
			this.Group.Name = "Group";
			// 
			// Level
			// 
			this.Level.DataPropertyName = "Level";
			this.Level.HeaderText = "Level";
			this.Level.Name = "Level";
			this.Level.Width = 50;
			// 
			// ImageAvailable
			// 
			this.ImageAvailable.DataPropertyName = "ImageAvailable";
			this.ImageAvailable.HeaderText = "ImageAvailable";
			this.ImageAvailable.Name = "ImageAvailable";
			this.ImageAvailable.ReadOnly = true;
			this.ImageAvailable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ImageAvailable.Width = 40;
			// 
			// idDataGridViewTextBoxColumn
			// 
			this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
			this.idDataGridViewTextBoxColumn.HeaderText = "Id";
			this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
			this.idDataGridViewTextBoxColumn.ReadOnly = true;
			this.idDataGridViewTextBoxColumn.Visible = false;
			// 
			// itemDataGridViewTextBoxColumn
			// 
			this.itemDataGridViewTextBoxColumn.DataPropertyName = "Item";
			this.itemDataGridViewTextBoxColumn.HeaderText = "Item";
			this.itemDataGridViewTextBoxColumn.Name = "itemDataGridViewTextBoxColumn";
			this.itemDataGridViewTextBoxColumn.ReadOnly = true;
			this.itemDataGridViewTextBoxColumn.Visible = false;
			// 
			// itemNameDataGridViewTextBoxColumn
			// 
			this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
			this.itemNameDataGridViewTextBoxColumn.HeaderText = "ItemName";
			this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
			this.itemNameDataGridViewTextBoxColumn.Visible = false;
			// 
			// namespaceDataGridViewTextBoxColumn
			// 
			this.namespaceDataGridViewTextBoxColumn.DataPropertyName = "Namespace";
			this.namespaceDataGridViewTextBoxColumn.HeaderText = "Namespace";
			this.namespaceDataGridViewTextBoxColumn.Name = "namespaceDataGridViewTextBoxColumn";
			this.namespaceDataGridViewTextBoxColumn.Visible = false;
			// 
			// startDateTimeDataGridViewTextBoxColumn
			// 
			this.startDateTimeDataGridViewTextBoxColumn.DataPropertyName = "StartDateTime";
			this.startDateTimeDataGridViewTextBoxColumn.HeaderText = "StartDateTime";
			this.startDateTimeDataGridViewTextBoxColumn.Name = "startDateTimeDataGridViewTextBoxColumn";
			this.startDateTimeDataGridViewTextBoxColumn.Visible = false;
			// 
			// startDateTimeCalenderDataGridViewTextBoxColumn
			// 
			this.startDateTimeCalenderDataGridViewTextBoxColumn.DataPropertyName = "StartDateTimeCalender";
			this.startDateTimeCalenderDataGridViewTextBoxColumn.HeaderText = "StartDateTimeCalender";
			this.startDateTimeCalenderDataGridViewTextBoxColumn.Name = "startDateTimeCalenderDataGridViewTextBoxColumn";
			this.startDateTimeCalenderDataGridViewTextBoxColumn.Visible = false;
			// 
			// startDateTimeReliabilityDataGridViewTextBoxColumn
			// 
			this.startDateTimeReliabilityDataGridViewTextBoxColumn.DataPropertyName = "StartDateTimeReliability";
			this.startDateTimeReliabilityDataGridViewTextBoxColumn.HeaderText = "StartDateTimeReliability";
			this.startDateTimeReliabilityDataGridViewTextBoxColumn.Name = "startDateTimeReliabilityDataGridViewTextBoxColumn";
			this.startDateTimeReliabilityDataGridViewTextBoxColumn.Visible = false;
			// 
			// endDateTimeDataGridViewTextBoxColumn
			// 
			this.endDateTimeDataGridViewTextBoxColumn.DataPropertyName = "EndDateTime";
			this.endDateTimeDataGridViewTextBoxColumn.HeaderText = "EndDateTime";
			this.endDateTimeDataGridViewTextBoxColumn.Name = "endDateTimeDataGridViewTextBoxColumn";
			this.endDateTimeDataGridViewTextBoxColumn.Visible = false;
			// 
			// endDateTimeCalenderDataGridViewTextBoxColumn
			// 
			this.endDateTimeCalenderDataGridViewTextBoxColumn.DataPropertyName = "EndDateTimeCalender";
			this.endDateTimeCalenderDataGridViewTextBoxColumn.HeaderText = "EndDateTimeCalender";
			this.endDateTimeCalenderDataGridViewTextBoxColumn.Name = "endDateTimeCalenderDataGridViewTextBoxColumn";
			this.endDateTimeCalenderDataGridViewTextBoxColumn.Visible = false;
			// 
			// endDateTimeReliabilityDataGridViewTextBoxColumn
			// 
			this.endDateTimeReliabilityDataGridViewTextBoxColumn.DataPropertyName = "EndDateTimeReliability";
			this.endDateTimeReliabilityDataGridViewTextBoxColumn.HeaderText = "EndDateTimeReliability";
			this.endDateTimeReliabilityDataGridViewTextBoxColumn.Name = "endDateTimeReliabilityDataGridViewTextBoxColumn";
			this.endDateTimeReliabilityDataGridViewTextBoxColumn.Visible = false;
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.Visible = false;
			// 
			// linksDataGridViewTextBoxColumn
			// 
			this.linksDataGridViewTextBoxColumn.DataPropertyName = "Links";
			this.linksDataGridViewTextBoxColumn.HeaderText = "Links";
			this.linksDataGridViewTextBoxColumn.Name = "linksDataGridViewTextBoxColumn";
			this.linksDataGridViewTextBoxColumn.Visible = false;
			// 
			// bibliographyDataGridViewTextBoxColumn
			// 
			this.bibliographyDataGridViewTextBoxColumn.DataPropertyName = "Bibliography";
			this.bibliographyDataGridViewTextBoxColumn.HeaderText = "Bibliography";
			this.bibliographyDataGridViewTextBoxColumn.Name = "bibliographyDataGridViewTextBoxColumn";
			this.bibliographyDataGridViewTextBoxColumn.Visible = false;
			// 
			// bibletextsDataGridViewTextBoxColumn
			// 
			this.bibletextsDataGridViewTextBoxColumn.DataPropertyName = "Bibletexts";
			this.bibletextsDataGridViewTextBoxColumn.HeaderText = "Bibletexts";
			this.bibletextsDataGridViewTextBoxColumn.Name = "bibletextsDataGridViewTextBoxColumn";
			this.bibletextsDataGridViewTextBoxColumn.Visible = false;
			// 
			// authorDataGridViewTextBoxColumn
			// 
			this.authorDataGridViewTextBoxColumn.DataPropertyName = "Author";
			this.authorDataGridViewTextBoxColumn.HeaderText = "Author";
			this.authorDataGridViewTextBoxColumn.Name = "authorDataGridViewTextBoxColumn";
			this.authorDataGridViewTextBoxColumn.Visible = false;
			// 
			// groupDataGridViewTextBoxColumn
			// 
			this.groupDataGridViewTextBoxColumn.DataPropertyName = "Group";
			this.groupDataGridViewTextBoxColumn.HeaderText = "Group";
			this.groupDataGridViewTextBoxColumn.Name = "groupDataGridViewTextBoxColumn";
			this.groupDataGridViewTextBoxColumn.Visible = false;
			// 
			// levelDataGridViewTextBoxColumn
			// 
			this.levelDataGridViewTextBoxColumn.DataPropertyName = "Level";
			this.levelDataGridViewTextBoxColumn.HeaderText = "Level";
			this.levelDataGridViewTextBoxColumn.Name = "levelDataGridViewTextBoxColumn";
			this.levelDataGridViewTextBoxColumn.Visible = false;
			// 
			// imageDataGridViewTextBoxColumn
			// 
			this.imageDataGridViewTextBoxColumn.DataPropertyName = "Image";
			this.imageDataGridViewTextBoxColumn.HeaderText = "Image";
			this.imageDataGridViewTextBoxColumn.Name = "imageDataGridViewTextBoxColumn";
			this.imageDataGridViewTextBoxColumn.Visible = false;
			// 
			// groupBoxFilter
			// 
			this.groupBoxFilter.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBoxFilter.Controls.Add(this.filterAreas);
			this.groupBoxFilter.Controls.Add(this.textBoxText);
			this.groupBoxFilter.Controls.Add(this.labelText);
			this.groupBoxFilter.Controls.Add(this.buttonFilter);
			this.groupBoxFilter.Controls.Add(this.clearFilter);
			this.groupBoxFilter.Controls.Add(this.filterLevel);
			this.groupBoxFilter.Controls.Add(this.labelLevel2);
			this.groupBoxFilter.Controls.Add(this.calenderTo);
			this.groupBoxFilter.Controls.Add(this.yearTo);
			this.groupBoxFilter.Controls.Add(this.labelTo);
			this.groupBoxFilter.Controls.Add(this.calenderFrom);
			this.groupBoxFilter.Controls.Add(this.yearFrom);
			this.groupBoxFilter.Controls.Add(this.labelFrom);
			this.groupBoxFilter.Location = new System.Drawing.Point(267, 5);
			this.groupBoxFilter.Name = "groupBoxFilter";
			this.groupBoxFilter.Size = new System.Drawing.Size(528, 72);
			this.groupBoxFilter.TabIndex = 5;
			this.groupBoxFilter.TabStop = false;
			this.groupBoxFilter.Text = "Filter";
			// 
			// filterAreas
			// 
			this.filterAreas.ForeColor = System.Drawing.Color.Black;
			this.filterAreas.Location = new System.Drawing.Point(272, 14);
			this.filterAreas.Name = "filterAreas";
			this.filterAreas.Size = new System.Drawing.Size(121, 23);
			this.filterAreas.TabIndex = 26;
			this.filterAreas.Text = "Bereiche";
			this.filterAreas.UseVisualStyleBackColor = true;
			this.filterAreas.Click += new System.EventHandler(this.FilterAreasClick);
			// 
			// textBoxText
			// 
			this.textBoxText.Location = new System.Drawing.Point(212, 44);
			this.textBoxText.Name = "textBoxText";
			this.textBoxText.Size = new System.Drawing.Size(181, 20);
			this.textBoxText.TabIndex = 31;
			this.textBoxText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(172, 46);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(38, 23);
			this.labelText.TabIndex = 32;
			this.labelText.Text = "Text";
			// 
			// buttonFilter
			// 
			this.buttonFilter.Location = new System.Drawing.Point(399, 42);
			this.buttonFilter.Name = "buttonFilter";
			this.buttonFilter.Size = new System.Drawing.Size(121, 23);
			this.buttonFilter.TabIndex = 30;
			this.buttonFilter.Text = "auswählen";
			this.buttonFilter.UseVisualStyleBackColor = true;
			this.buttonFilter.Click += new System.EventHandler(this.ButtonFilterClick);
			// 
			// clearFilter
			// 
			this.clearFilter.ForeColor = System.Drawing.Color.Black;
			this.clearFilter.Location = new System.Drawing.Point(399, 15);
			this.clearFilter.Name = "clearFilter";
			this.clearFilter.Size = new System.Drawing.Size(121, 23);
			this.clearFilter.TabIndex = 27;
			this.clearFilter.Text = "Filter zurücksetzen";
			this.clearFilter.UseVisualStyleBackColor = true;
			this.clearFilter.Click += new System.EventHandler(this.ClearFilterClick);
			// 
			// filterLevel
			// 
			this.filterLevel.ForeColor = System.Drawing.Color.Black;
			this.filterLevel.FormattingEnabled = true;
			this.filterLevel.Location = new System.Drawing.Point(212, 15);
			this.filterLevel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.filterLevel.Name = "filterLevel";
			this.filterLevel.Size = new System.Drawing.Size(50, 21);
			this.filterLevel.TabIndex = 25;
			this.filterLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			// 
			// labelLevel2
			// 
			this.labelLevel2.BackColor = System.Drawing.Color.Transparent;
			this.labelLevel2.ForeColor = System.Drawing.Color.Black;
			this.labelLevel2.Location = new System.Drawing.Point(172, 18);
			this.labelLevel2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.labelLevel2.Name = "labelLevel2";
			this.labelLevel2.Size = new System.Drawing.Size(46, 18);
			this.labelLevel2.TabIndex = 24;
			this.labelLevel2.Text = "Ebene";
			// 
			// calenderTo
			// 
			this.calenderTo.ForeColor = System.Drawing.Color.Black;
			this.calenderTo.FormattingEnabled = true;
			this.calenderTo.Location = new System.Drawing.Point(120, 44);
			this.calenderTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.calenderTo.Name = "calenderTo";
			this.calenderTo.Size = new System.Drawing.Size(42, 21);
			this.calenderTo.TabIndex = 29;
			this.calenderTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			// 
			// yearTo
			// 
			this.yearTo.ForeColor = System.Drawing.Color.Black;
			this.yearTo.Location = new System.Drawing.Point(43, 44);
			this.yearTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.yearTo.Name = "yearTo";
			this.yearTo.Size = new System.Drawing.Size(71, 20);
			this.yearTo.TabIndex = 20;
			this.yearTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			// 
			// labelTo
			// 
			this.labelTo.BackColor = System.Drawing.Color.Transparent;
			this.labelTo.ForeColor = System.Drawing.Color.Black;
			this.labelTo.Location = new System.Drawing.Point(12, 46);
			this.labelTo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.labelTo.Name = "labelTo";
			this.labelTo.Size = new System.Drawing.Size(38, 17);
			this.labelTo.TabIndex = 22;
			this.labelTo.Text = "bis";
			// 
			// calenderFrom
			// 
			this.calenderFrom.ForeColor = System.Drawing.Color.Black;
			this.calenderFrom.FormattingEnabled = true;
			this.calenderFrom.Location = new System.Drawing.Point(120, 16);
			this.calenderFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.calenderFrom.Name = "calenderFrom";
			this.calenderFrom.Size = new System.Drawing.Size(42, 21);
			this.calenderFrom.TabIndex = 28;
			this.calenderFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			// 
			// yearFrom
			// 
			this.yearFrom.ForeColor = System.Drawing.Color.Black;
			this.yearFrom.Location = new System.Drawing.Point(43, 16);
			this.yearFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.yearFrom.Name = "yearFrom";
			this.yearFrom.Size = new System.Drawing.Size(71, 20);
			this.yearFrom.TabIndex = 23;
			this.yearFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyPress);
			// 
			// labelFrom
			// 
			this.labelFrom.BackColor = System.Drawing.Color.Transparent;
			this.labelFrom.ForeColor = System.Drawing.Color.Black;
			this.labelFrom.Location = new System.Drawing.Point(12, 18);
			this.labelFrom.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.Size = new System.Drawing.Size(38, 18);
			this.labelFrom.TabIndex = 21;
			this.labelFrom.Text = "von";
			// 
			// buttonDiscard
			// 
			this.buttonDiscard.Location = new System.Drawing.Point(136, 57);
			this.buttonDiscard.Name = "buttonDiscard";
			this.buttonDiscard.Size = new System.Drawing.Size(126, 23);
			this.buttonDiscard.TabIndex = 6;
			this.buttonDiscard.Text = "Änderungen verwerfen";
			this.buttonDiscard.UseVisualStyleBackColor = true;
			this.buttonDiscard.Click += new System.EventHandler(this.ButtonDiscardClick);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(4, 7);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(126, 23);
			this.buttonSave.TabIndex = 7;
			this.buttonSave.Text = "speichern";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.buttonSaveAs);
			this.panel1.Controls.Add(this.groupBoxFilter);
			this.panel1.Controls.Add(this.buttonShareFile);
			this.panel1.Controls.Add(this.buttonSave);
			this.panel1.Controls.Add(this.buttonFileDetails);
			this.panel1.Controls.Add(this.buttonDiscard);
			this.panel1.Location = new System.Drawing.Point(3, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(802, 86);
			this.panel1.TabIndex = 31;
			// 
			// buttonSaveAs
			// 
			this.buttonSaveAs.Location = new System.Drawing.Point(4, 32);
			this.buttonSaveAs.Name = "buttonSaveAs";
			this.buttonSaveAs.Size = new System.Drawing.Size(126, 23);
			this.buttonSaveAs.TabIndex = 32;
			this.buttonSaveAs.Text = "speichern unter ...";
			this.buttonSaveAs.UseVisualStyleBackColor = true;
			this.buttonSaveAs.Click += new System.EventHandler(this.ButtonSaveAsClick);
			// 
			// buttonShareFile
			// 
			this.buttonShareFile.Location = new System.Drawing.Point(136, 32);
			this.buttonShareFile.Name = "buttonShareFile";
			this.buttonShareFile.Size = new System.Drawing.Size(126, 23);
			this.buttonShareFile.TabIndex = 31;
			this.buttonShareFile.Text = "Datei veröffentlichen";
			this.buttonShareFile.UseVisualStyleBackColor = true;
			this.buttonShareFile.Click += new System.EventHandler(this.buttonShareFile_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.Location = new System.Drawing.Point(0, 249);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(27, 23);
			this.buttonUp.TabIndex = 32;
			this.buttonUp.Text = "↑";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.ButtonUpClick);
			// 
			// buttonDown
			// 
			this.buttonDown.Location = new System.Drawing.Point(0, 278);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(27, 23);
			this.buttonDown.TabIndex = 33;
			this.buttonDown.Text = "↓";
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.ButtonDownClick);
			// 
			// buttonAddBefore
			// 
			this.buttonAddBefore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddBefore.Location = new System.Drawing.Point(0, 307);
			this.buttonAddBefore.Name = "buttonAddBefore";
			this.buttonAddBefore.Size = new System.Drawing.Size(27, 23);
			this.buttonAddBefore.TabIndex = 34;
			this.buttonAddBefore.Text = "+";
			this.buttonAddBefore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAddBefore.UseVisualStyleBackColor = true;
			this.buttonAddBefore.Click += new System.EventHandler(this.ButtonAddBeforeClick);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonDelete.ForeColor = System.Drawing.Color.Red;
			this.buttonDelete.Location = new System.Drawing.Point(0, 336);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(27, 23);
			this.buttonDelete.TabIndex = 35;
			this.buttonDelete.Text = "X";
			this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
			// 
			// labelLine
			// 
			this.labelLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelLine.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelLine.Location = new System.Drawing.Point(0, 530);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(38, 15);
			this.labelLine.TabIndex = 36;
			this.labelLine.Text = "Zeile";
			// 
			// labelLineNr
			// 
			this.labelLineNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelLineNr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelLineNr.Location = new System.Drawing.Point(0, 545);
			this.labelLineNr.Name = "labelLineNr";
			this.labelLineNr.Size = new System.Drawing.Size(38, 15);
			this.labelLineNr.TabIndex = 37;
			this.labelLineNr.Text = "99999";
			// 
			// Editor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.dataGridViewItem);
			this.Controls.Add(this.labelLineNr);
			this.Controls.Add(this.labelLine);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonAddBefore);
			this.Controls.Add(this.buttonDown);
			this.Controls.Add(this.buttonUp);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.itemDataSource);
			this.Controls.Add(this.groupBoxItem);
			this.Name = "Editor";
			this.Size = new System.Drawing.Size(808, 564);
			this.groupBoxItem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.itemImage)).EndInit();
			this.tabControlDetail.ResumeLayout(false);
			this.details.ResumeLayout(false);
			this.details.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceItems)).EndInit();
			this.bible.ResumeLayout(false);
			this.bible.PerformLayout();
			this.books.ResumeLayout(false);
			this.books.PerformLayout();
			this.links.ResumeLayout(false);
			this.iteminfo.ResumeLayout(false);
			this.iteminfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).EndInit();
			this.contextMenuStripNamespace.ResumeLayout(false);
			this.groupBoxFilter.ResumeLayout(false);
			this.groupBoxFilter.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The only item of the area menu; its text is translated in setLanguage by its Name.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripNamespace;
		private System.Windows.Forms.Label paneltitle;
		private System.Windows.Forms.Button buttonSaveAs;
		private System.Windows.Forms.DataGridViewTextBoxColumn imageDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn levelDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn groupDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn authorDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bibletextsDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bibliographyDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn linksDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn endDateTimeReliabilityDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn endDateTimeCalenderDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn endDateTimeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn startDateTimeReliabilityDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn startDateTimeCalenderDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn startDateTimeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn namespaceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewComboBoxColumn EndDateTimeReliability;
		private System.Windows.Forms.DataGridViewComboBoxColumn EndDateTimeCalender;
		private System.Windows.Forms.DataGridViewTextBoxColumn EndDateTime;
		private System.Windows.Forms.DataGridViewComboBoxColumn StartDateTimeReliability;
		private System.Windows.Forms.DataGridViewComboBoxColumn StartDateTimeCalender;
		private System.Windows.Forms.DataGridViewTextBoxColumn StartDateTime;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.TextBox textBoxText;
		private System.Windows.Forms.Button buttonShareFile;
		/// <summary>
		/// The one source for the grid and all detail boxes; its DataSource switches between
		/// itemDataSource and the manager's BindingList.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSourceItems;
		private System.Windows.Forms.DataGridViewTextBoxColumn Bibletexts;
		private System.Windows.Forms.DataGridViewTextBoxColumn Bibliography;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.Button buttonFilter;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonAddBefore;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Column index 16; the Delete key sets it to "1" instead of clearing it.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Level;
		private System.Windows.Forms.DataGridViewTextBoxColumn Group;
		private System.Windows.Forms.DataGridViewTextBoxColumn Author;
		/// <summary>
		/// Carries the area menu on Windows; on Unix the constructor gives that menu to the whole
		/// grid.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Namespace;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonDiscard;
		private System.Windows.Forms.PictureBox itemImage;
		private System.Windows.Forms.Button buttonSelectImage;
		private System.Windows.Forms.TextBox detailInfo;
		private System.Windows.Forms.TabPage iteminfo;
		/// <summary>
		/// Link clicks in this box are opened by DetailLinksLinkClicked.
		/// </summary>
		private System.Windows.Forms.RichTextBox detailLinks;
		private System.Windows.Forms.Button buttonSearchGoogle;
		private System.Windows.Forms.Button buttonSerachWikipedia;
		private System.Windows.Forms.Button buttonSearchYoutube;
		private System.Windows.Forms.TabPage links;
		private System.Windows.Forms.TextBox detailLiterature;
		private System.Windows.Forms.TabPage books;
		private System.Windows.Forms.TextBox detailBible;
		private System.Windows.Forms.TabPage bible;
		private System.Windows.Forms.TextBox detailDescription;
		private System.Windows.Forms.TabPage details;
		private System.Windows.Forms.TabControl tabControlDetail;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.TextBox yearFrom;
		private System.Windows.Forms.ComboBox calenderFrom;
		private System.Windows.Forms.Label labelTo;
		private System.Windows.Forms.TextBox yearTo;
		private System.Windows.Forms.ComboBox calenderTo;
		private System.Windows.Forms.Label labelLevel2;
		/// <summary>
		/// Free text: getFilter parses it as a whole number and ignores anything else.
		/// </summary>
		private System.Windows.Forms.ComboBox filterLevel;
		/// <summary>
		/// Shows selected and total area counts; its text is rebuilt after each area change or
		/// translation.
		/// </summary>
		private System.Windows.Forms.Button filterAreas;
		private System.Windows.Forms.Button clearFilter;
		private System.Windows.Forms.GroupBox groupBoxFilter;
		/// <summary>
		/// Hidden control used as the binding source's data source until a real list exists, and
		/// again while setLanguage refills the column items.
		/// </summary>
		private ItemDataSource itemDataSource;
		/// <summary>
		/// Its column order, fixed in InitializeComponent, sets the indexes used by setLanguage,
		/// the Delete key and RowPrePaint.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridViewItem;
		private System.Windows.Forms.GroupBox groupBoxItem;
		private System.Windows.Forms.Button buttonFileDetails;
		private System.Windows.Forms.Label labelLine;
		/// <summary>
		/// Excluded from translation because it shows only the line number.
		/// </summary>
		private System.Windows.Forms.Label labelLineNr;
		/// <summary>
		/// Column index 17, read-only; the Delete key and RowPrePaint leave it alone.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn ImageAvailable;
		/// <summary>
		/// Double-clicking an empty cell here fills in the middle of the start period.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn ChartStartDateTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn ChartEndDateTime;

		#endregion

	}
}
