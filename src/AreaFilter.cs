/*
 * Lets the user pick which namespaces to leave out by unchecking them in a checkbox tree. init
 * must run before the dialog is used: it copies the deselected collection, groups every namespace
 * under its parent's bracketed full name, and builds the tree from the roots down. Each checkbox
 * change then adds or removes that node's namespace in the copy, which the caller reads through
 * DeselectedNamespaces. The context menu and the All/None buttons only set Checked values, so
 * their changes reach the copy through the same AfterCheck handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using HistoryData;
using HistoryDrawing;
using HistoryUtils;

namespace HistoryExplorer
{
	public partial class AreaFilter : Form
	{
		NamespaceCollection allNamespaces;
		NamespaceCollection deselectedNamespaces;
		
		public AreaFilter()
		{
			// The scale helper only sees the controls that InitializeComponent adds. It is then
			// detached and rescales them once.
			ScaleHelper scaleHelper = new ScaleHelper(this);
			this.ControlAdded += scaleHelper.controlAdded;
			InitializeComponent();
			this.ControlAdded -= scaleHelper.controlAdded;
			scaleHelper.rescale();
			
			areaView.AfterCheck += new TreeViewEventHandler(areaView_AfterCheck);
		}
		
		void areaView_AfterCheck(object sender, TreeViewEventArgs e)
		{
		}
		
		public NamespaceCollection DeselectedNamespaces
		{
			get
			{
				return deselectedNamespaces;
			}
		}
		
		public NamespaceCollection Namespaces
		{
			get
			{
				return allNamespaces;
			}
		}
		
		public void init(NamespaceCollection all, NamespaceCollection deselected)
		{
			allNamespaces = all;
			// Checkbox edits go to what copy() returns, not to the collection the caller passed
			// in.
			deselectedNamespaces = deselected != null ? deselected.copy() : null;
			
			if (allNamespaces == null)
			{
				allNamespaces = new NamespaceCollection(true);
			}
			allNamespaces.addMissingNamespaces();
			
			if (deselectedNamespaces == null)
			{
				deselectedNamespaces = new NamespaceCollection(false);
			}
			
			// These strings use the same form as node.Name, so a lookup decides each node's
			// initial check state.
			SortedSet<string> deselectedFullNames = new SortedSet<string>();
			foreach (Namespace ns in deselectedNamespaces)
			{
				deselectedFullNames.Add(ns.FullNameBrackets);
			}
			
			// Maps a parent's full name to its children, in the order allNamespaces yields them.
			// For example, namespaces whose parents are P, P and Q give key P a list of two and
			// key Q a list of one. Namespaces without a parent get no entry and arrive through
			// RootNamespaces instead.
			Dictionary<string, List<Namespace>> namespaceToChilds = new Dictionary<string, List<Namespace>>();
			foreach (Namespace n in allNamespaces)
			{
				if (n.Parent != null)
				{
					string parentNSString = n.Parent.FullNameBrackets;
					if (!namespaceToChilds.ContainsKey(parentNSString))
					{
						namespaceToChilds.Add(parentNSString, new List<Namespace>());
					}
					namespaceToChilds[parentNSString].Add(n);
				}
			}
			
			List<Namespace> roots = new List<Namespace>();
			foreach (Namespace n in allNamespaces.RootNamespaces)
			{
				roots.Add(n);
			}
			
			// Painting is held back until the whole tree has been added.
			areaView.BeginUpdate();
			addTreeNodes(roots, null, deselectedFullNames, namespaceToChilds);
			areaView.EndUpdate();
		}
		
		/// <summary>
		/// Builds the tree depth-first: each node gets its whole subtree before it is attached to
		/// its parent, or to the view if it is a root.
		/// </summary>
		void addTreeNodes(List<Namespace> nspaces, TreeNode parent, SortedSet<string> deselectedFullNames, Dictionary<string, List<Namespace>> namespaceToChilds)
		{
			foreach(Namespace n in nspaces)
			{
				TreeNode node = new TreeNode(n.Name);
				
				string nString = n.FullNameBrackets;
				// The node keeps the bracketed full name, because AreaViewAfterCheck rebuilds a
				// Namespace from it.
				node.Name = nString;
				// A namespace with an empty name is shown with a translated label instead of blank
				// text.
				if (n.Name == "")
				{
					node.Text = Config.Instance.Translator.translate("NoArea", "keinem Bereich zugeordnet");
				}
				else
				{
					node.Text = n.Name;
				}
				node.ContextMenuStrip = contextMenuStrip;
				node.Checked = (!deselectedFullNames.Contains(nString));
				
				if (namespaceToChilds.ContainsKey(nString))
				{
					addTreeNodes(namespaceToChilds[nString], node, deselectedFullNames, namespaceToChilds);
				}
				if (parent == null)
				{
					areaView.Nodes.Add(node);
				}
				else
				{
					parent.Nodes.Add(node);
				}
			}
		}
		
		void AreaCancelClick(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		
		void AreaOkClick(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		
		void AreaViewAfterCheck(object sender, TreeViewEventArgs e)
		{
			// Runs for every node whose Checked value changes, including nodes changed one at a
			// time by checkAllChilds and checkAllParents. So a bulk action updates the deselected
			// set node by node.
			Namespace ns = new Namespace(e.Node.Name);
			if (e.Node.Checked)
			{
				deselectedNamespaces.removeNamespace(ns);
			}
			else
			{
				deselectedNamespaces.addNamespace(ns);
			}
		}
		
		/// <summary>
		/// The menu is attached to each node, and a right-click first selects the node under the
		/// pointer, so these handlers act on the clicked node.
		/// </summary>
		void MenuExpandSubClick(object sender, EventArgs e)
		{
			areaView.SelectedNode.ExpandAll();
		}
		
		void MenuSelectSubClick(object sender, EventArgs e)
		{
			checkAllChilds(areaView.SelectedNode, true);
		}
		
		void MenuDeselectSubClick(object sender, EventArgs e)
		{
			checkAllChilds(areaView.SelectedNode, false);
		}
		
		void MenuSelectSuperClick(object sender, EventArgs e)
		{
			checkAllParents(areaView.SelectedNode, true);
		}
		
		void MenuDeselectSuperClick(object sender, EventArgs e)
		{
			checkAllParents(areaView.SelectedNode, false);
		}
		
		/// <summary>
		/// Sets the node and every ancestor up to its root: starting at C under B under A sets C,
		/// then B, then A.
		/// </summary>
		void checkAllParents(TreeNode node, bool checkit)
		{
			node.Checked = checkit;
			if (node.Parent != null)
			{
				checkAllParents(node.Parent, checkit);
			}
		}
		
		/// <summary>
		/// Sets the node and then its whole subtree, parents before children.
		/// </summary>
		void checkAllChilds(TreeNode node, bool checkit)
		{
			node.Checked = checkit;
			foreach(TreeNode n in node.Nodes)
			{
				checkAllChilds(n, checkit);
			}
		}
		
		void AreaViewMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				TreeView t = sender as TreeView;
				t.SelectedNode = t.GetNodeAt(e.Location);
			}
		}
		
		/// <summary>
		/// Applying this to each root node reaches every node in the tree.
		/// </summary>
		void ButtonAllClick(object sender, EventArgs e)
		{
			foreach(TreeNode node in areaView.Nodes)
			{
				checkAllChilds(node, true);
			}
		}
		
		void ButtonNoneClick(object sender, EventArgs e)
		{
			foreach(TreeNode node in areaView.Nodes)
			{
				checkAllChilds(node, false);
			}
		}
		
		void AreaFilterLoad(object sender, EventArgs e)
		{
			UITranslator translator = new UITranslator();
			
			translator.translateForm(this);
			
			// Menu items are translated one at a time, using their designer text as the key.
			foreach (ToolStripItem item in contextMenuStrip.Items)
			{
				item.Text = Config.Instance.Translator.translate(item.Text);
			}
		}
	}
}
