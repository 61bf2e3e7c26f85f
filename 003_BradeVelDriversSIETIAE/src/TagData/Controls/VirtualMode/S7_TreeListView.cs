/*
 * Flattens a tree of rows into the row list of a virtual-mode list view, applying per-level
 * filters and comparers, then puts back the previous selection and focus. UpdateView clears the
 * view data, cache and selected indices, and refills the list through CollectItems. The source is
 * either the filtered root nodes or the top-level rows already shown. It then sets the virtual
 * list size and reselects the earlier items at their new indices. CollectItems works depth-first:
 * it filters and sorts one level, appends each kept row, recurses into the children at level 1,
 * and drops rows whose children all fail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode;

namespace BradeVel.Drivers.SIE_TIAE.TagData.Controls.VirtualMode
{
    public class S7_TreeListView : BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListView
    {
        /// <summary>
        /// When true, CollectItems loads the members of collapsed rows that have no child nodes
        /// yet, so those children can be tested against the filters; when false, such rows are kept
        /// unloaded.
        /// </summary>
        public bool bTextSearch;

        public override void UpdateView()
        {
            UpdateView(false);
        }

        public void UpdateView(bool bKeepCurrentList)
        {
            UpdateView(bKeepCurrentList, false);
        }

        public void UpdateView(bool bKeepCurrentList, bool bFirstTime)
        {
            // Focus and selection are captured as item objects before the list is cleared, because
            // their indices no longer hold once the list is rebuilt.
            BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItem treelistviewitem = (FocusedItem != null) ? FocusedItem.Item : null;
            BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.SelectedTreeListViewItemCollection selectedtreelistviewitemcollection = SelectedItems;
            BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItem[] array = new BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItem[selectedtreelistviewitemcollection.Count];
            selectedtreelistviewitemcollection.CopyTo(array, 0);

            // With bKeepCurrentList the top-level rows already shown are collected again with the
            // comparers but with null filters, so they are not filtered again; otherwise the whole
            // node tree goes through _Filters.
            if (bKeepCurrentList)
            {
                // The current top-level rows are copied first because the row list is cleared before being
                // refilled from this copy.
                BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItemCollection tmp = new BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItemCollection();
                foreach (BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItem item in _ViewData)
                {
                    if (item.Parent == null)
                    {
                        tmp.Add(item);
                    }
                }
                base.SelectedIndices.Clear();
                _ViewData.Clear();
                ClearCache();
                CollectItems(tmp, _Comparers, null, 0, _ViewData, false);
            }
            else
            {
                base.SelectedIndices.Clear();
                _ViewData.Clear();
                ClearCache();
                CollectItems(Nodes, _Comparers, _Filters, 0, _ViewData, false);
            }

            // On the first build every row is expanded once with Expand(false, true); afterwards
            // only top-level rows that were already expanded stay open, and child rows are
            // collapsed again.
            if (bFirstTime)
            {
                foreach (TreeListViewItem item in _ViewData)
                {
                    bool bSaveExpanded = item.IsExpanded;
                    item.Expand(false, true);
                    if (!bSaveExpanded || item.Parent != null)
                    {
                        item.Collapse();
                    }
                }
            }
            // VirtualListSize is set only after _ViewData is complete, so the control's row count
            // matches the rebuilt list.
            base.VirtualListSize = _ViewData.Count;
            this.Refresh();

            bool bChanged = false;
            // nowChangeSelect is held true while indices are re-added and restored in finally,
            // even if SelectFamilyItems throws.
            bool tmpNowChangeSelect = nowChangeSelect;
            nowChangeSelect = true;

            try
            {
                // Each earlier selected item still found by IndexOf is selected again at its new
                // index. Example: A and C were selected and the new list is [B, A], so index 1 is
                // added and C is dropped.
                foreach (TreeListViewItem item in array)
                {
                    int index = _ViewData.IndexOf(item);
                    if (index >= 0)
                    {
                        if (!base.SelectedIndices.Contains(index))
                        {
                            bChanged = true;
                            base.SelectedIndices.Add(index);
                        }
                    }
                }
                if (!nowSelectFamily && IsSelectFamilyItems)
                {
                    SelectFamilyItems();
                }
            }
            finally
            {
                nowChangeSelect = tmpNowChangeSelect;
            }

            if (treelistviewitem != null)
            {
                base.EnsureVisibleItem(treelistviewitem, false, true);
            }

            // The change event is raised once, after the flag is restored, and only if at least
            // one index was re-added.
            if (bChanged)
            {
                OnSelectedIndexChanged(null);
            }
        }

        /// <summary>
        /// Appends the rows of _List to res in display order, each followed by its collected
        /// descendants. Level is 0 for roots and 1 for every recursive call. globalScope is set
        /// when the caller recorded the parent as a scope row. filters[0] and filters[1] test rows
        /// by level plus offset, filters[2] also tests leaves and slot-1 rows, and comps[level]
        /// orders each level.
        /// </summary>
        public virtual void CollectItems(BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItemCollection _List, IComparer<
            BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.TreeListViewItem>[] comps, 
            BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode.ITreeListViewItemFilter[] filters, 
            int level, 
            List<TreeListViewItem> res,
            bool globalScope)
        {
            if (_List.Count > 0)
            {
                List<TreeListViewItem> ItemList = new List<TreeListViewItem>();
                // Rows recorded here have their children collected with globalScope set; it stays
                // empty when no filters are given.
                Hashtable scopeItems = new Hashtable();
                if (filters != null && filters.Length != 0)
                {
                    for (int i = 0; i < _List.Count; i++)
                    {
                        bool isMatch = true;
                        int offset = 0;
                        TreeListViewItem _item = _List[i];
                        if (_item != null)
                        {
                            // At the root, a row with a second sub-item gets offset 1 and becomes
                            // a scope row; if filters[0] is set, such a row is left out of this
                            // level entirely.
                            if (_item.SubItems.Length > 1 && _item.SubItems[1] != null && level == 0)
                            {
                                offset = 1;
                                scopeItems.Add(_item, _item);
                                if (filters.Length != 0 && filters[0] != null)
                                {
                                    continue;
                                }
                            }
                            else if (globalScope)
                            {
                                // Children of a scope node are filtered at slot 1, so they are
                                // checked against filters[1].
                                offset = 1 - level;
                                scopeItems.Add(_item, _item);
                            }
                            // The filter slot is level + offset, and only slots 0 and 1 are tested
                            // here. Example: a root row without a second sub-item uses filters[0],
                            // and a row at level 1 uses filters[1].
                            if (level + offset < 2 && level + offset < filters.Length && filters[level + offset] != null)
                            {
                                // A row whose second sub-item is null is judged by its parent, so
                                // it passes or fails together with that parent.
                                if (level + offset >= 1 && _item.SubItems.Length > 1 && _item.SubItems[1] == null && _item.Parent != null)
                                {
                                    TreeListViewItem parentitem = _item.Parent;
                                    if (!filters[level + offset].IsMatch(parentitem))
                                    {
                                        isMatch = false;
                                    }
                                }
                                else if (!filters[level + offset].IsMatch(_item))
                                {
                                    isMatch = false;
                                }
                                if (!isMatch)
                                {
                                    // A rejected row with a second sub-item and children is kept
                                    // if at least one child also has a second sub-item. Those
                                    // children are filtered in the recursive call, and the row is
                                    // dropped later if none of them survive.
                                    if (_item.NodeCount > 0 && _item.SubItems.Length > 1 && _item.SubItems[1] != null)
                                    {
                                        bool childType = false;
                                        foreach (TreeListViewItem titem in _item.Nodes)
                                        {
                                            if (titem.SubItems[1] != null) // ist ein Typ
                                            {
                                                childType = true;
                                                break;
                                            }
                                        }
                                        if (!childType)
                                        {
                                            isMatch = false;
                                        }
                                        else
                                        {
                                            isMatch = true;
                                        }
                                    }
                                }
                            }
                            if (isMatch && level + offset < 2)
                            {
                                // filters[2] is tested only on rows that passed at slot 0 or 1,
                                // and there only on leaves or on any row at slot 1. Example: a
                                // root row with children skips it, while its leaf children at slot
                                // 1 are tested.
                                if (filters.Length > 2 && filters[2] != null)
                                {
                                    if (_item.NodeCount == 0 || (_item.NodeCount > 0 && level + offset == 1))
                                    {
                                        if (!filters[2].IsMatch(_item))
                                        {
                                            isMatch = false;
                                        }
                                    }
                                }
                            }
                            if (isMatch)
                            {
                                ItemList.Add(_item);
                            }
                        }
                    }
                }
                else
                {
                    // Without filters every entry is kept, including null ones, which the loop
                    // below skips.
                    ItemList.AddRange(_List);
                }
                // Every recursive call passes level 1, so children at every depth share comps[1].
                if (comps != null && comps.Length > level && comps[level] != null)
                {
                    ItemList.Sort(comps[level]);
                }

                for (int j = 0; j < ItemList.Count; j++)
                {
                    TreeListViewItem item = ItemList[j];
                    if (item != null)
                    {
                        res.Add(item);
                        // saveCnt already counts the row just added, so an unchanged count after
                        // recursion means no descendant was collected.
                        int saveCnt = res.Count;
                        // An expanded row stays only if at least one descendant is collected; this
                        // also drops expanded rows that have no children, even without filters.
                        if (item.IsExpanded)
                        {
                            if (item.CanExpandMember)
                            {
                                // Members are loaded before the child count is checked, so
                                // children loaded here take part in this pass.
                                item.ExpandMember();
                            }
                            if (item.Nodes.Count > 0)
                            {
                                {
                                    CollectItems(item.Nodes, comps, filters, 1, res, scopeItems.ContainsKey(item));
                                }
                            }
                            if (saveCnt == res.Count)
                            {
                                res.RemoveAt(res.Count - 1);
                            }
                        }
                        else
                        {
                            if (this.bTextSearch)
                            {
                                if (item.Nodes.Count == 0 && item.CanExpandMember)
                                {
                                    item.ExpandMember();
                                }
                            }
                            // For a collapsed row the children are collected into a throwaway list
                            // only to test whether any survive; if none do, the row is removed,
                            // otherwise it stays with its children hidden.
                            if (item.Nodes.Count > 0)
                            {
                                bool noSearch = true;
                                List<TreeListViewItem> list = new List<TreeListViewItem>();
                                CollectItems(item.Nodes, comps, filters, 1, list, scopeItems.ContainsKey(item));
                                if (list.Count == 0)
                                {
                                    noSearch = false;
                                }
                                if (!noSearch)
                                {
                                    res.RemoveAt(res.Count - 1);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
