// Stands in for the host editor's virtual-mode tree list (BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode):
// a ListView in virtual mode whose rows (_ViewData) are the visible nodes of an item tree, with per-level comparers and
// filters that a subclass's UpdateView applies. A plain stand-in with the members the plug-in uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode
{
	public interface ITreeListViewItemFilter
	{
		bool IsMatch(TreeListViewItem item);
	}

	public class TreeListViewItemCollection : List<TreeListViewItem>
	{
	}

	public class SelectedTreeListViewItemCollection : List<TreeListViewItem>
	{
	}

	/// <summary>A node: its texts (SubItems), children and expansion. The plug-in's items have no members that load on
	/// first expansion, so none can be expanded that way.</summary>
	public class TreeListViewItem
	{
		public object[] SubItems;
		public TreeListViewItem Parent;
		public TreeListViewItemCollection Nodes = new TreeListViewItemCollection();
		public bool IsExpanded;

		public TreeListViewItem(params object[] subItems)
		{
			SubItems = subItems;
		}

		public int NodeCount { get { return Nodes.Count; } }
		public bool CanExpandMember { get { return false; } }

		public void Add(TreeListViewItem child)
		{
			child.Parent = this;
			Nodes.Add(child);
		}

		public void ExpandMember()
		{
		}

		/// <summary>Expands this node (and, with all, its descendants).</summary>
		public void Expand(bool all, bool loadMembers)
		{
			if (loadMembers) ExpandMember();
			IsExpanded = true;
			if (all) foreach (TreeListViewItem child in Nodes) child.Expand(true, loadMembers);
		}

		public void Collapse() { IsExpanded = false; }
	}

	public class FocusedTreeListViewItem
	{
		public TreeListViewItem Item;
	}

	public class TreeListView : ListView
	{
		protected List<TreeListViewItem> _ViewData = new List<TreeListViewItem>();
		protected IComparer<TreeListViewItem>[] _Comparers;
		protected ITreeListViewItemFilter[] _Filters;
		protected bool nowChangeSelect;
		protected bool nowSelectFamily;
		private Dictionary<int, ListViewItem> _Cache = new Dictionary<int, ListViewItem>();

		public TreeListViewItemCollection Nodes = new TreeListViewItemCollection();
		public bool IsSelectFamilyItems;

		public TreeListView()
		{
			View = View.Details;
			VirtualMode = true;
			FullRowSelect = true;
			RetrieveVirtualItem += delegate(object s, RetrieveVirtualItemEventArgs e) { e.Item = GetRow(e.ItemIndex); };
		}

		/// <summary>Rebuilds the rows from Nodes; a subclass decides how.</summary>
		public virtual void UpdateView()
		{
			_ViewData.Clear();
			ClearCache();
			_ViewData.AddRange(Nodes);
			VirtualListSize = _ViewData.Count;
		}

		public new FocusedTreeListViewItem FocusedItem
		{
			get
			{
				ListViewItem item = base.FocusedItem;
				return item == null ? null : new FocusedTreeListViewItem { Item = _ViewData[item.Index] };
			}
		}

		public new SelectedTreeListViewItemCollection SelectedItems
		{
			get
			{
				SelectedTreeListViewItemCollection items = new SelectedTreeListViewItemCollection();
				foreach (int i in SelectedIndices)
				{
					if (i < _ViewData.Count) items.Add(_ViewData[i]);
				}
				return items;
			}
		}

		protected void ClearCache() { _Cache.Clear(); }

		/// <summary>Selects the children of the selected rows too.</summary>
		protected void SelectFamilyItems()
		{
			nowSelectFamily = true;
			try
			{
				foreach (TreeListViewItem item in SelectedItems)
				{
					foreach (TreeListViewItem child in item.Nodes)
					{
						int i = _ViewData.IndexOf(child);
						if (i >= 0 && !SelectedIndices.Contains(i)) SelectedIndices.Add(i);
					}
				}
			}
			finally
			{
				nowSelectFamily = false;
			}
		}

		protected void EnsureVisibleItem(TreeListViewItem item, bool select, bool focus)
		{
			int i = _ViewData.IndexOf(item);
			if (i < 0) return;
			EnsureVisible(i);
			if (select) SelectedIndices.Add(i);
			if (focus) Items[i].Focused = true;
		}

		private ListViewItem GetRow(int index)
		{
			ListViewItem row;
			if (_Cache.TryGetValue(index, out row)) return row;
			TreeListViewItem item = _ViewData[index];
			int depth = 0;
			for (TreeListViewItem p = item.Parent; p != null; p = p.Parent) depth++;
			string[] texts = new string[Math.Max(1, item.SubItems.Length)];
			for (int i = 0; i < item.SubItems.Length; i++) texts[i] = Convert.ToString(item.SubItems[i]);
			texts[0] = new string(' ', depth * 2) + texts[0];
			row = new ListViewItem(texts);
			_Cache[index] = row;
			return row;
		}
	}
}
