/*
 * Keeps two lists of ItemView wrappers around Item records: allItems holds every item in full
 * order, and the bound list holds only those the current Filter accepts, in the same relative
 * order. Every add, insert, remove or move is applied to both lists so their order stays in step,
 * and the BindingSource position is restored afterwards. Undo and redo are stacks of Snapshot
 * objects, each recording the Items of allItems in order. Single item edits push a snapshot at
 * once, while batch operations are bracketed by StartOfEditing and EndOfEditing so that one
 * snapshot covers the whole batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using HistoryData;
using System.Windows.Forms;

namespace HistoryExplorer
{
    public class ItemBindingListManager
    {
        /// <summary>
        /// Binding list that raises OnRemove before a row is taken out, so the handler can still
        /// read the row at that index. BindingList.Clear goes through ClearItems rather than
        /// RemoveItem, so clearing the list never raises OnRemove.
        /// </summary>
        internal class ItemViewBindingList : BindingList<ItemView>
        {
            internal delegate void OnRemoveHandler(int idx, ItemView iv);
            internal event OnRemoveHandler OnRemove;
            protected override void RemoveItem(int index)
            {
                if (OnRemove != null)
                {
                    OnRemove(index, this[index]);
                }
                base.RemoveItem(index);
            }
        }

        /// <summary>
        /// Holds the Items of allItems in order, as copied by copyList, plus the list modification
        /// flag and two cursor positions. The positions are indexes into allItems, not into the
        /// filtered list.
        /// </summary>
        internal class Snapshot
        {
            private IList<Item> snapshot;
            internal Snapshot(ItemBindingListManager iblm)
            {
                snapshot = iblm.copyList();
                ListModification = iblm.ListModification;
                // PositionRedo keeps the position at creation and is what Redo restores.
                // PositionUndo starts equal but is overwritten by trackChanges with the position
                // at the moment the next snapshot is pushed, so Undo returns the cursor to where
                // the user left this state.
                PositionUndo = iblm.getCurrentPosition();
                PositionRedo = PositionUndo;
            }

            public bool ListModification { get; set; }

            public int PositionUndo { get; set; }
            public int PositionRedo { get; set; }

            public IList<Item> Items { get { return snapshot; } }

        }

        public delegate void ListChanged(ItemBindingListManager iblm);

        public ItemBindingListManager(BindingSource bs, IList<Item> items, ItemMetaInformation imi)
        {
            itemMetaInformation = imi;

            // Undo tracking is off while the lists are filled so that building them pushes no
            // snapshots; the single base snapshot is pushed after filling.
            TrackUndoRedo = false;
            ListModification = false;
            BindingSource = bs;
            

            itemList.AddingNew += new AddingNewEventHandler(itemList_AddingNew);
            itemList.OnRemove += new ItemViewBindingList.OnRemoveHandler(itemList_OnRemove);

            foreach (Item i in items)
            {
                ItemView iv = new ItemView(i);
                iv.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);
                
                itemList.Add(iv);
                allItems.Add(iv);
            }

            TrackUndoRedo = true;
            HaveChanges = false;            
            undoStack.Push(new Snapshot(this));
        }

        /// <summary>
        /// Keeps allItems in step when a row is removed from the bound list, for example from the
        /// grid. The move methods clear handleRemoveEvent while they take rows out and put them
        /// back, so those rows stay in allItems.
        /// </summary>
        void itemList_OnRemove(int idx, ItemView iv)
        {
            if (handleRemoveEvent)
            {
                if (allItems.Contains(iv))
                {
                    allItems.Remove(iv);
                }
            }
        }

        /// <summary>
        /// Supplies the object for a grid-created new row and places it in allItems. When filtered,
        /// it goes right after the last visible item rather than at the end. For example, if the
        /// last visible row is allItems[4] of 10, the new view is inserted at index 5.
        /// </summary>
        void itemList_AddingNew(object sender, AddingNewEventArgs e)
        {
            ItemView iv = new ItemView(new Item(itemMetaInformation));
            iv.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);

            if (IsFiltered && BindingList.Count > 0)
            {
                ItemView ivCurrent = BindingList[BindingList.Count - 1];
                int idx = allItems.IndexOf(ivCurrent);
                if (idx < allItems.Count - 1)
                {
                    allItems.Insert(idx + 1, iv);
                } else {
                    allItems.Add(iv);
                }
            } else {
                allItems.Add(iv);
            }

            e.NewObject = iv;
        }

        void iv_ItemChangedEvent(Item i)
        {
            trackChanges();
        }
        

        /// <summary>
        /// Called for every single item edit. The top snapshot's PositionUndo is first set to the
        /// current position. A new snapshot is then pushed and the redo stack is emptied, because a
        /// fresh edit makes the old redo path invalid. With TrackUndoRedo off, for example during a
        /// batch, only HaveChanges is set.
        /// </summary>
        private void trackChanges()
        {
            HaveChanges = true;
            if (TrackUndoRedo)
            {
                undoStack.Peek().PositionUndo = getCurrentPosition();
                undoStack.Push(new Snapshot(this));
                ListModification = false;
                redoStack = new Stack<Snapshot>();
            }
            fireListChanged();
        }

        /// <summary>
        /// Returns an index into allItems. Unfiltered, the bound list and allItems hold the same
        /// views in the same order, so the BindingSource position can be used as is. Filtered, the
        /// current view is looked up in allItems.
        /// </summary>
        internal int getCurrentPosition()
        {            
            if (!IsFiltered)
            {
                return BindingSource.Position;
            }
            else
            {
                ItemView iv = (ItemView)BindingSource.Current;
                return allItems.IndexOf(iv);
            }
        }

        internal void fireListChanged()
        {
            if (ListChangedEvent != null)
            {
                ListChangedEvent(this);
            }
        }

        /// <summary>
        /// Starts a batch. Snapshots are suppressed and HaveChanges is reset, so EndOfEditing can
        /// tell whether the batch changed anything.
        /// </summary>
        public void StartOfEditing()
        {
            TrackUndoRedo = false;            
            HaveChanges = false;
        }

        /// <summary>
        /// Ends a batch and pushes one snapshot only if something changed during it, clearing redo
        /// as trackChanges does.
        /// </summary>
        public void EndOfEditing(bool trackUndoRedo=true)
        {
            TrackUndoRedo = true;
            if (HaveChanges)
            {
                undoStack.Push(new Snapshot(this));
                redoStack = new Stack<Snapshot>();
            }
        }

        private bool TrackUndoRedo { get; set; }

        private bool HaveChanges { get; set; }

        public bool ListModification
        {
            get { return listModification; }
            // Raises ListChangedEvent only when the value actually changes.
            set
            {
                if (value != listModification)
                {
                    listModification = value;
                    fireListChanged();
                }
            }
        }


        /// <summary>
        /// True if the list structure changed, the meta information changed, or any item in
        /// allItems, including filtered-out ones, reports itself modified.
        /// </summary>
        public bool Modified
        {
            get
            {
                if (ListModification)
                {
                    return true;
                }

                if (itemMetaInformation.Modified)
                {
                    return true;
                }
                foreach (ItemView iv in allItems)
                {
                    if (iv.Item.Modified)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a new list in allItems order that holds each view's Item; the views themselves
        /// are not copied.
        /// </summary>
        public IList<Item> copyList()
        {
            IList<Item> itemListCopy = new List<Item>(allItems.Count);
            foreach (ItemView iv in allItems)
            {
                itemListCopy.Add(iv.Item);
            }
            return itemListCopy;
        }

        public ItemCollection copyListToItemCollection()
        {
            ItemCollection ic = new ItemCollection();
            foreach (ItemView iv in allItems)
            {
                ic.Add(iv.Item);
            }
            return ic;
        }

        /// <summary>
        /// The bottom snapshot is never popped, so there is always a base state to return to. The
        /// popped current state goes onto redo, and the new top is applied with its undo position.
        /// </summary>
        public void Undo()
        {
            if (undoStack.Count > 1)
            {
                Snapshot curSnapshot = undoStack.Pop();

                redoStack.Push(curSnapshot);
            }

            if (undoStack.Count > 0)
            {
                Snapshot prevSnapshot = undoStack.Peek();
                setSnapshot(prevSnapshot, true);
            }

            // setSnapshot already applies the filter. filterRecords runs again here so the
            // BindingSource position is mapped onto the rebuilt list.
            if (IsFiltered)
            {
                filterRecords();
            }

            fireListChanged();
        }


        /// <summary>
        /// Moves the top redo snapshot back onto the undo stack and applies it with its redo
        /// position.
        /// </summary>
        public void Redo()
        {
            if (redoStack.Count > 0)
            {
                Snapshot curSnapshot = redoStack.Pop();

                undoStack.Push(curSnapshot);

                setSnapshot(curSnapshot, false);
            }

            if (IsFiltered)
            {
                filterRecords();
            }

            fireListChanged();
        }


        /// <summary>
        /// Rebuilds both lists from the snapshot's Items. Each Item gets a new ItemView subscribed
        /// to change events, so views held elsewhere from before the call no longer belong to the
        /// lists. Binding is suspended during the rebuild so the grid does not react to each row.
        /// </summary>
        private void setSnapshot(Snapshot snps, bool undo)
        {
            BindingSource.SuspendBinding();

            ListModification = snps.ListModification;

            itemList.Clear();
            allItems.Clear();

            ItemView iv = null;
            foreach (Item i in snps.Items)
            {
                iv = new ItemView(i);
                iv.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);
                if ((Filter == null) || Filter.itemIsOK(iv.Item))
                {
                    itemList.Add(iv);
                }

                allItems.Add(iv);
            }

                    
            // The stored position is clamped to the range -1 to Count-1, since the snapshot may
            // hold fewer items than when the position was taken. For example, a position of 7 with
            // 5 items becomes 4.
            int pos = -1;

            if (undo)
            {
                pos = snps.PositionUndo;
            }
            else
            {
                pos = snps.PositionRedo;
            }

            if (pos < 0)
            {
                pos = -1;
            }

            if (pos >= allItems.Count)
            {
                pos = allItems.Count - 1;
            }

            BindingSource.ResumeBinding();
            if ((pos >= 0) && (pos < allItems.Count))
            {
                // The position is an index into allItems and is turned into a bound list index by
                // looking up that view.
                BindingSource.Position = BindingSource.IndexOf(allItems[pos]);
            }            
        }

        public BindingList<ItemView> BindingList
        {
            get { return itemList; }
        }

        public Filter Filter
        {
            get
            {
                return filter;
            }
            // Remembers the current row by object rather than by index, because refiltering shifts
            // the indexes.
            set
            {
                ItemView ivCurrent = null;
                if (BindingSource.Position >= 0)
                {
                    ivCurrent = BindingList[BindingSource.Position];
                }

                filter = value;                

                filterRecords();

                if (ivCurrent != null)
                {
                    int newIdx = BindingList.IndexOf(ivCurrent);

                    if( (newIdx > 0) && (newIdx < BindingList.Count))
                    {
                        BindingSource.Position = newIdx;
                    }
                }
            }
        }

        public bool IsFiltered { get { return Filter != null; } }

        /// <summary>
        /// Rebuilds the bound list from allItems with the current filter, keeping the full order.
        /// Clear does not raise OnRemove, so allItems is left intact. Afterwards the cursor goes
        /// back to the previously current view if it is still visible.
        /// </summary>
        private void filterRecords()
        {
            ItemView iv = (ItemView)BindingSource.Current; 

            BindingList.Clear();

            foreach (ItemView itemView in allItems)
            {
                if ((filter == null) || filter.itemIsOK(itemView.Item))
                {
                    BindingList.Add(itemView);
                }
            }

            int idx = BindingSource.IndexOf(iv);

            if (idx >= 0)
            {
                BindingSource.Position = idx;
            }
        }

        public BindingSource BindingSource { get; private set; }

        /// <summary>
        /// Runs as one batch, so removing several rows creates a single undo step. The old cursor
        /// index is kept and clamped to the last row, for example 5 becomes 3 when only 4 rows
        /// remain.
        /// </summary>
        public void remove(IList<ItemView> itemviews)
        {
            StartOfEditing();

            int startPos = BindingSource.Position;

            BindingSource.SuspendBinding();
            try
            {
                foreach (ItemView ivRemove in itemviews)
                {
                    allItems.Remove(ivRemove);
                    BindingList.Remove(ivRemove);
                    HaveChanges = true;
                    ListModification = true;
                }
            }
            finally
            {
                BindingSource.ResumeBinding();
                if (startPos >= BindingSource.Count)
                {
                    startPos = BindingSource.Count - 1;
                }
                BindingSource.Position = startPos;
                EndOfEditing();
            }
        }

        /// <summary>
        /// When i is inside the bound list, the new view goes before the view currently at i in
        /// both lists, so the full order stays consistent under a filter. When i equals the count,
        /// the view is appended. The item is marked modified, and trackChanges records the insert
        /// as one undo step.
        /// </summary>
        public void insertNewAt(int i)
        {
            if (i < BindingList.Count)
            {
                ItemView ivCur = BindingList[i];
                int idx = allItems.IndexOf(ivCur);

                ItemView iv = new ItemView(new Item(itemMetaInformation));
                iv.Item.Modified = true;
                iv.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);

                allItems.Insert(idx, iv);
                BindingList.Insert(i, iv);
                BindingSource.Position = i;
            }
            if (i == BindingList.Count)
            {
                ItemView iv = new ItemView(new Item(itemMetaInformation));
                iv.Item.Modified = true;
                iv.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);

                allItems.Add(iv);
                BindingList.Add(iv);
                BindingSource.Position = i;
            }
            ListModification = true;

            trackChanges();
        }



        /// <summary>
        /// Expects ivs in list order. A contiguous block moves up by one: rows at 3 and 4 are taken
        /// out and put back at 2 and 3. Scattered rows are gathered into a block that starts at the
        /// first row's index. The bound list is moved separately with its own index, and is skipped
        /// when the block is already at the top of the visible rows.
        /// </summary>
        public void moveUp(IList<ItemView> ivs)
        {
            StartOfEditing();

            try
            {
                if (ivs.Count > 0)
                {
                    int aIdx = allItems.IndexOf(ivs[0]);
                    int bIdx = BindingList.IndexOf(ivs[0]);

                    if (itemsAreInOneBlock(ivs, allItems))
                    {
                        if (aIdx == 0)
                        {
                            return;
                        }
                        moveBlockTo(aIdx - 1, ivs, allItems);

                        if (bIdx != 0)
                        {
                            handleRemoveEvent = false;
                            moveBlockTo(bIdx - 1, ivs, BindingList, true);
                            handleRemoveEvent = true;
                        }
                    }
                    else
                    {
                        moveBlockTo(aIdx, ivs, allItems);
                        handleRemoveEvent = false;
                        moveBlockTo(bIdx, ivs, BindingList, true);
                        handleRemoveEvent = true;
                    }
                    ListModification = true;
                }
            }
            finally
            {
                EndOfEditing();
            }
        }

        public void moveDown(IList<ItemView> ivs)
        {
            StartOfEditing();
            try
            {
                if (ivs.Count > 0)
                {
                    // Uses the last selected row as the anchor.
                    int aIdx = allItems.IndexOf(ivs[ivs.Count - 1]);
                    int bIdx = BindingList.IndexOf(ivs[ivs.Count - 1]);

                    if (itemsAreInOneBlock(ivs, allItems))
                    {
                        if (aIdx == allItems.Count - 1)
                        {
                            return;
                        }
                        // After the block is removed, the row that followed it slides down to the
                        // block's first index, so inserting at that index plus one puts the block
                        // after it. For example, a block at 2 and 3 with aIdx 3 is put back at 3
                        // and 4.
                        moveBlockTo(aIdx - ivs.Count + 2, ivs, allItems);
                        if (bIdx != BindingList.Count - 1)
                        {
                            handleRemoveEvent = false;
                            moveBlockTo(bIdx - ivs.Count + 2, ivs, BindingList, true);
                            handleRemoveEvent = true;                            
                        }
                    }
                    else
                    {
                        // Scattered rows are gathered so the block ends at the last row's old
                        // index. For example, rows at 1 and 4 are put back at 3 and 4.
                        moveBlockTo(aIdx - ivs.Count + 1, ivs, allItems);
                        handleRemoveEvent = false;
                        moveBlockTo(bIdx - ivs.Count + 1, ivs, BindingList, true);
                        handleRemoveEvent = true;
                    }
                    ListModification = true;
                }
            }
            finally
            {
                EndOfEditing();
            }
        }

        /// <summary>
        /// Removes every view first, then inserts them one after another from idx, so idx counts
        /// positions in the list after removal. The cursor then follows the first moved view.
        /// </summary>
        private void moveBlockTo(int idx, IList<ItemView> ivs, IList<ItemView> iList, bool suspendBinding=false)
        {
            if (suspendBinding)
            {
                BindingSource.SuspendBinding();
            }
            HaveChanges = true;

            ItemView ivCurrent = null;
            if (ivs.Count > 0)
            {
                ivCurrent = ivs[0];
            }
            foreach (ItemView iv in ivs)
            {
                iList.Remove(iv);
            }
            foreach (ItemView iv in ivs)
            {
                iList.Insert(idx, iv);
                idx++;
            }
            if (suspendBinding)
            {
                BindingSource.ResumeBinding();
            }

            if (ivCurrent != null)
            {
                BindingSource.Position = BindingSource.IndexOf(ivCurrent);
            }
        }

        /// <summary>
        /// True when each view sits right after the previous one in iList, in the order given. An
        /// empty or single-item list counts as one block.
        /// </summary>
        private bool itemsAreInOneBlock(IList<ItemView> ivs, IList<ItemView> iList)
        {
            int pos = -1;
            foreach (ItemView iv in ivs)
            {
                int cur = iList.IndexOf(iv);
                if ((pos != -1) && (cur != pos + 1))
                {
                    return false;
                }
                pos = cur;
            }
            return true;
        }

        /// <summary>
        /// Inserts the rows in order before the current row in both lists. The old position now
        /// points at the first inserted row, and that bound index is returned. Returns -1 and
        /// changes nothing when there is no current row.
        /// </summary>
        public int insertNewItemViewsAt(IList<ItemView> rows)
        {
            ItemView iv = BindingSource.Current as ItemView;
            int insertIdx = -1;
            int positionOfInsertedAt = BindingSource.Position;

            if (iv != null)
            {
                StartOfEditing();

                try
                {
                    int aIdx = allItems.IndexOf(iv);
                    int bIdx = BindingList.IndexOf(iv);
                    insertIdx = bIdx;
                    foreach (ItemView newRow in rows)
                    {
                        newRow.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);
                        allItems.Insert(aIdx, newRow);
                        BindingList.Insert(bIdx, newRow);
                        bIdx++;
                        aIdx++;
                        HaveChanges = true;
                    }
                }
                finally
                {
                    BindingSource.Position = positionOfInsertedAt;
                    EndOfEditing();
                }
            }

            return insertIdx;
        }

        /// <summary>
        /// Appends the rows to the bound list and returns the bound index of the first one. When
        /// filtered, each row goes into allItems right after the last visible view, which after the
        /// first pass is the row just added, so the new rows stay together in order.
        /// </summary>
        public int addNewItemViews(IList<ItemView> rows)
        {
            int pos = -1;
            StartOfEditing();
            try
            {
                pos = BindingList.Count;
                foreach (ItemView iv in rows)
                {

                    iv.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);
                    if (IsFiltered && BindingList.Count > 0)
                    {
                        int idx = allItems.IndexOf(BindingList[BindingList.Count - 1]);
                        if (idx < allItems.Count - 1)
                        {
                            allItems.Insert(idx + 1, iv);
                        }
                        else
                        {
                            allItems.Add(iv);
                        }
                    }
                    else
                    {
                        allItems.Add(iv);
                    }

                    BindingList.Add(iv);
                    HaveChanges = true;
                }
            }
            finally
            {
                BindingSource.Position = pos;
                EndOfEditing();
            }

            return pos;
        }        

        /// <summary>
        /// Holds the filter currently in use; null means every item is shown in the bound list.
        /// </summary>
        private Filter filter = null;
        /// <summary>
        /// Cleared only while the move methods take rows out of the bound list and put them back,
        /// so those removals do not drop the rows from allItems.
        /// </summary>
        private bool handleRemoveEvent = true;

        /// <summary>
        /// itemList is the bound, filtered list that is handed to the grid, while allItems keeps
        /// every item in full order.
        /// </summary>
        ItemViewBindingList itemList = new ItemViewBindingList();
        IList<ItemView> allItems = new List<ItemView>();

        /// <summary>
        /// The top of undoStack is always the current state; redoStack holds the states that were
        /// undone.
        /// </summary>
        Stack<Snapshot> undoStack = new Stack<Snapshot>();
        Stack<Snapshot> redoStack = new Stack<Snapshot>();
        ItemMetaInformation itemMetaInformation = null;
        bool listModification = false;

        public event ListChanged ListChangedEvent;

        /// <summary>
        /// Replaces the contents without pushing a snapshot or touching the undo and redo stacks.
        /// clearUndoRedo can then make the new contents the base state.
        /// </summary>
        public void resetItems(IList<Item> items)
        {
            TrackUndoRedo = false;
            itemList.Clear();
            allItems.Clear();
            foreach (Item i in items)
            {
                ItemView iv = new ItemView(i);
                iv.ItemChangedEvent += new ItemView.ItemChanged(iv_ItemChangedEvent);
                itemList.Add(iv);
                allItems.Add(iv);
            }
            ListModification = false;
            TrackUndoRedo = true;
            HaveChanges = false;
        }

        public void clearUndoRedo()
        {
            undoStack = new Stack<Snapshot>();
            redoStack = new Stack<Snapshot>();
            undoStack.Push(new Snapshot(this));
            fireListChanged();
        }

        /// <summary>
        /// Called to mark the current contents as unmodified. Snapshots hold the same Item objects
        /// that the current views wrap, so every snapshot item is first set to modified and the
        /// current items are then reset to false. Because the current items are reset last, they
        /// end up false, while items found only in other states stay true. Undoing or redoing to
        /// one of those states then makes Modified report true.
        /// </summary>
        public void resetModifiedFlag()
        {
            foreach (Snapshot s in undoStack)
            {
                foreach (Item i in s.Items)
                {
                    i.Modified = true;
                }
            }
            foreach (Snapshot s in redoStack)
            {
                foreach (Item i in s.Items)
                {
                    i.Modified = true;
                }
            }
            foreach (ItemView iv in allItems)
            {
                iv.Item.Modified = false;
            }
            ListModification = false;
            itemMetaInformation.Modified = false;
            HaveChanges = false;
            fireListChanged();
        }
    }
}
