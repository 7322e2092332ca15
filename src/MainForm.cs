/*
 * Main editing window that holds a form definition as a tree of FormElement nodes, with a
 * QuickForm at the top and groups, fields and rules beneath it, and keeps a TreeView, a
 * PropertyGrid and a generated-code text box in step with that tree. Toolbar and menu actions
 * change the tree through CurrentNode, and then OnViewRefresh rebuilds the TreeView and
 * regenerates the code. The rebuilt selection raises AfterSelect, which sets CurrentNode again and
 * calls UpdateUI to enable only the moves and rules that fit the selected node. A rejected field
 * name in the grid sets GridValueValidatedOK to false, which blocks tree selection, the Code tab
 * and saving until it is corrected. The tree is saved to and loaded from XML files, with
 * m_bFormChanged tracking unsaved edits and the settings recording the last file used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Tree;
using System.Text.RegularExpressions;
using System.Drawing;
using BigMansStuff.LocusEffects;

namespace HTMLQuickFormPilot
{
	public class MainForm : Form
	{
		/// <summary>
		/// The document model. AddForm and LoadForm replace it wholesale, so references to an old
		/// tree's nodes no longer belong to the model after either call.
		/// </summary>
		private ITree<FormElement> m_FormTree;
		/// <summary>
		/// The QuickForm node directly under the tree's root. Groups and redirected fields are
		/// added here, and null means no form exists yet.
		/// </summary>
		private INode<FormElement> TreeRoot = null;
		/// <summary>
		/// Node whose data the property grid shows and that add, move and delete actions work on.
		/// It is set mostly through tree selection via SetCurrentNode, and CheckCurrentNode
		/// redirects it to TreeRoot.
		/// </summary>
		private INode<FormElement> CurrentNode = null;
		/// <summary>
		/// Dirty flag: each edit sets it, a successful save or load clears it, and closing reads it
		/// to decide on an automatic save.
		/// </summary>
		private bool m_bFormChanged = false;
		/// Keeps track of updating treeview.
		private class TreeViewUpdate : IDisposable
		{
			private TreeView TreeView;
			
			/// <summary>
			/// Calls BeginUpdate on construction and EndUpdate on Dispose. Wrapping a rebuild in a
			/// using block therefore suspends repainting and resumes it even when the block returns
			/// early or throws.
			/// </summary>
			public TreeViewUpdate(TreeView TreeView)
			{
				this.TreeView = TreeView;
				TreeView.BeginUpdate();
			}
			
			#region IDisposable implementation
			
			public void Dispose()
			{
				TreeView.EndUpdate();
			}
			
			#endregion
		}
		/// Add your element types here to the m_ElementTypes list.
		private static List<Type> m_ElementTypes = new List<Type>();
		/// <summary>
		/// Parameterless callback raised by the GridValueValidatedOK setter.
		/// </summary>
		private delegate void GridItemValidatedEventHandler();
		private event GridItemValidatedEventHandler AfterGridItemValidated;
		/// <summary>
		/// Cleared when a field name is rejected. While it is false, tree selection, switching to
		/// the Code tab and both save commands are refused.
		/// </summary>
		private bool m_bGridValueValidatedOK = true;
		/// <summary>
		/// The setter raises AfterGridItemValidated on every assignment, even when the value does
		/// not change, and does not check for subscribers. The constructor therefore attaches the
		/// handler before anything assigns through the property. Writing m_bGridValueValidatedOK
		/// directly skips the help-text colour refresh.
		/// </summary>
		private bool GridValueValidatedOK
		{
			get
			{
				return m_bGridValueValidatedOK;
			}
			set
			{
				m_bGridValueValidatedOK = value;
				AfterGridItemValidated();
			}
		}
		/// <summary>
		/// Builds the beacon used to flag a rejected field name and registers it with the provider.
		/// It runs after InitializeComponent because the provider is created there.
		/// </summary>
		private void InitializeLocusEffects()
		{
			this.locusEffectsProvider.Initialize();
			//***** Custom beacon *****//
			m_ValidationNotificationEffect = new BigMansStuff.LocusEffects.BeaconLocusEffect();
			m_ValidationNotificationEffect.Name = "CustomBeacon3";
			m_ValidationNotificationEffect.InitialSize = new Size(50, 50);
			m_ValidationNotificationEffect.AnimationTime = 2500;
			m_ValidationNotificationEffect.LeadInTime = 0;
			m_ValidationNotificationEffect.LeadOutTime = 0;
			m_ValidationNotificationEffect.AnimationStartColor = Color.HotPink;
			m_ValidationNotificationEffect.AnimationEndColor = Color.HotPink;
			m_ValidationNotificationEffect.AnimationOuterColor = Color.Pink;
			m_ValidationNotificationEffect.RingWidth = 6;
			m_ValidationNotificationEffect.OuterRingWidth = 3;
			m_ValidationNotificationEffect.BodyFadeOut = true;
			m_ValidationNotificationEffect.Style = BeaconEffectStyles.Custom;
			this.locusEffectsProvider.AddLocusEffect(m_ValidationNotificationEffect);
		}
		/// <summary>
		/// Per-type counters that GetNextName uses to number default names. Only the types seeded
		/// in the constructor have entries, and ResetItemsCount sets them back to zero.
		/// </summary>
		private Dictionary<Type, int> ElementCounts = new Dictionary<Type, int>();
		/// <summary>
		/// Path passed to the constructor; an empty string means no start file was given.
		/// </summary>
		private string m_sCommandline = string.Empty;
		#region Constructor
		/// <summary>
		/// Takes the start file path, which OnFormLoad tries before any other source.
		/// </summary>
		public MainForm(string sFile)
		{
			m_sCommandline = sFile;
			// AddNodes uses each type's position in this list as its tree icon index, so the order
			// must match the images in imageList1: QuickForm is 0, Group 1, and so on up to
			// RuleNumeric at 22. A type missing from the list gets index -1.
			m_ElementTypes.Add(typeof(QuickForm));
			m_ElementTypes.Add(typeof(Group));
			m_ElementTypes.Add(typeof(Button));
			m_ElementTypes.Add(typeof(TextField));
			m_ElementTypes.Add(typeof(TextArea));
			m_ElementTypes.Add(typeof(Password));
			m_ElementTypes.Add(typeof(Select));
			m_ElementTypes.Add(typeof(Radio));
			m_ElementTypes.Add(typeof(CheckBox));
			m_ElementTypes.Add(typeof(HTML));
			m_ElementTypes.Add(typeof(Hidden));
			m_ElementTypes.Add(typeof(FileUpload));
			m_ElementTypes.Add(typeof(Header));
			m_ElementTypes.Add(typeof(RuleRequired));
			m_ElementTypes.Add(typeof(RuleMaxLength));
			m_ElementTypes.Add(typeof(RuleRangeLength));
			m_ElementTypes.Add(typeof(RuleMinLength));
			m_ElementTypes.Add(typeof(RuleRegex));
			m_ElementTypes.Add(typeof(RuleEmail));
			m_ElementTypes.Add(typeof(RuleEmailOrBlank));
			m_ElementTypes.Add(typeof(RuleLettersOnly));
			m_ElementTypes.Add(typeof(RuleAlphanumeric));
			m_ElementTypes.Add(typeof(RuleNumeric));

			ElementCounts.Add(typeof(Group), 0);
			ElementCounts.Add(typeof(Button), 0);
			ElementCounts.Add(typeof(TextField), 0);
			ElementCounts.Add(typeof(TextArea), 0);
			ElementCounts.Add(typeof(Password), 0);
			ElementCounts.Add(typeof(Select), 0);
			ElementCounts.Add(typeof(Radio), 0);
			ElementCounts.Add(typeof(HTML), 0);
			ElementCounts.Add(typeof(CheckBox), 0);
			ElementCounts.Add(typeof(Hidden), 0);
			ElementCounts.Add(typeof(FileUpload), 0);
			ElementCounts.Add(typeof(Header), 0);

			// Controls, including the file dialogs and the locus provider, exist only after this
			// call, so every step below depends on it.
			InitializeComponent();
			InitializeLocusEffects();

			m_FormTree = NodeTree<FormElement>.NewTree();
			m_SaveFileDialog.Filter = "HTML_QuickForm Generator files (*.xfrm)|*.xfrm";
			m_SaveFileDialog.AddExtension = true;
			m_OpenFileDialog.Filter = m_SaveFileDialog.Filter;
			m_windowState = new PersistWindowState();
			m_windowState.Parent = this;
			m_windowState.RegistryPath = RegistryKeys.AppRegistryKey;
			// Attached last; any assignment to GridValueValidatedOK before this line would find no
			// handler.
			AfterGridItemValidated += new GridItemValidatedEventHandler(OnAfterGridItemValidated);
		}
		#endregion
		#region File operations
		private bool LoadFile(string sFile)
		{
			FileInfo file = new FileInfo(sFile);
			// A missing file, or one that does not load, returns false. Errors of type
			// SystemException are swallowed so startup falls back to the next source.
			if (file.Exists) try
			{
				return LoadForm(sFile);
			}
			catch (System.SystemException)
			{
			}
			return false;
		}
		/// <summary>
		/// Tries the file stored in the Last_edited setting. An empty setting returns false without
		/// touching the disk.
		/// </summary>
		private bool LoadLastEdited()
		{
			bool bLoaded = false;
			if (Properties.Settings.Default.Last_edited.Length > 0)
			{
				bLoaded = LoadFile(Properties.Settings.Default.Last_edited);
			}
			return bLoaded;
		}
		#endregion
		
		#region Events
		
		/// <summary>
		/// Chooses what to open at startup: the command-line file first, then the last edited file
		/// when Open_last_edited is on, and a fresh form if neither loads.
		/// </summary>
		private void OnFormLoad()
		{
			this.Text += "  DEMO";
			bool bLoaded = false;
			if (m_sCommandline.Length > 0)
			{
				bLoaded = LoadFile(m_sCommandline);
			}
			if (bLoaded == false && Properties.Settings.Default.Open_last_edited == true)
			{
				bLoaded = LoadLastEdited();
			}
			if (bLoaded == false)
			{
				OnNewForm();
				// OnNewForm marks the form changed; clearing the flag keeps an untouched starting
				// form from triggering the save on close.
				m_bFormChanged = false;
			}
		}
		
		/// <summary>
		/// Turns the grid's help text red while a value is rejected and black otherwise.
		/// </summary>
		private void OnAfterGridItemValidated()
		{
			UpdateGridHelpColor(GridValueValidatedOK);
		}
		/// <summary>
		/// Index 1 is the Code tab. Moving there is cancelled while a grid value is rejected or any
		/// node reports itself invalid, so code is shown only for a valid form. Leaving for another
		/// tab is never blocked here.
		/// </summary>
		private void OnTabControl_Selecting(TabControlCancelEventArgs e)
		{
			if (e.TabPageIndex == 1)
			{
				e.Cancel = !(GridValueValidatedOK && this.ValidateFields());
			}
			UpdateStatusBar();

		}
		/// <summary>
		/// True when no node under the form that has data reports IsValidElement as false; an empty
		/// form gives true. TreeRoot must be set.
		/// </summary>
		private bool ValidateFields()
		{
			var invalidNodes = from node in this.TreeRoot.AllChildren.Nodes where node.Data != null && !node.Data.IsValidElement() select node;
			return (invalidNodes.Count() == 0);
		}
		/// <summary>
		/// Zeroes every name counter and the radio value counter. GetNextName still skips names
		/// already in the tree, so restarting the counters does not produce duplicates.
		/// </summary>
		private void ResetItemsCount()
		{
			// The keys are copied first because assigning through the indexer while enumerating
			// Keys would invalidate the enumerator.
			var keys = new List<Type>();
			foreach (Type type in ElementCounts.Keys)
			{
				keys.Add(type);
			}
			
			foreach (Type type in keys)
			{
				ElementCounts[type] = 0;
			}
			m_iRadioValuesCounter = 0;
		}
		/// <summary>
		/// Counter behind the ValueN strings given to new radios. It only grows between resets, so
		/// values freed by deletions are not reused.
		/// </summary>
		private int m_iRadioValuesCounter = 0;
		/// <summary>
		/// Replaces the document with an empty form and clears any validation lock. It marks the
		/// form changed, so an unsaved new form is saved on close when that setting is on.
		/// </summary>
		private void OnNewForm()
		{
			m_bFormChanged = true;
			// The field is cleared first and then set again through the property once the tree is
			// rebuilt, so the help colour handler also runs.
			m_bGridValueValidatedOK = true;
			m_FormTree.Clear();
			this.AddForm();
			GridValueValidatedOK = true;
			// Stops any beacon still pointing at a rejected name from the old form.
			locusEffectsProvider.StopActiveLocusEffect();
			OnViewRefresh();
			// UpdateUI reads CurrentNode, which the tree selection made during OnViewRefresh has
			// already set through AfterSelect.
			UpdateUI();
		}
		private static void ShowInformation(string sInformation)
		{
			MessageBox.Show(sInformation, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/// <summary>
		/// Rebuilds the tree view from the model and regenerates the code; structural edits end
		/// here.
		/// </summary>
		private void OnViewRefresh()
		{
			FillTreeView(m_TreeView, m_FormTree);
			GenerateCode();
		}
		/// <summary>
		/// Rebuilds the TreeView from scratch while trying to keep the same model node selected.
		/// The old selection is remembered by its Tag, the INode it shows, and AddNodes finds the
		/// new TreeNode with the same Tag by reference; if none matches, the form node is selected.
		/// Setting SelectedNode raises BeforeSelect and AfterSelect, so CurrentNode and the buttons
		/// are refreshed as a side effect.
		/// </summary>
		private static void FillTreeView(TreeView treeView, ITree<FormElement> tree)
		{
			object oSelectedNode = null;
			if (treeView.SelectedNode != null)
			{
				oSelectedNode = treeView.SelectedNode.Tag;
			}
			using (TreeViewUpdate handle = new TreeViewUpdate(treeView))
			{
				treeView.Nodes.Clear();
				if (tree == null)
				{
					// Returning here still ends the update, because the using block disposes the
					// handle.
					return;
				}
				// The first child of the tree root is the QuickForm; the root itself has no data
				// and is never shown.
				TreeNode treeViewRoot = treeView.Nodes.Add(tree.Root.Child.ToString());
				treeViewRoot.Tag = tree.Root.Child;
				TreeNode selectedNode = AddNodes(treeViewRoot.Nodes, tree.Root.Child, oSelectedNode);
				treeView.ExpandAll();
				if (selectedNode != null)
				{
					treeView.SelectedNode = selectedNode;
					selectedNode.EnsureVisible();
				}
				else if (treeView.Nodes.Count > 0)
				{
					treeView.SelectedNode = treeView.Nodes[0];
				}
			}
		}
		/// <summary>
		/// Adds the children of parent depth first and returns the TreeNode whose Tag equals
		/// oSelected by reference, or null. Each node gets the icon at its type's position in
		/// m_ElementTypes. Nodes whose type derives directly from FormField are drawn red when
		/// IsValidElement fails.
		/// </summary>
		private static TreeNode AddNodes(TreeNodeCollection nodes, INode<FormElement> parent, object oSelected)
		{
			TreeNode selected = null;
			foreach (INode<FormElement> node in parent.DirectChildren.Nodes)
			{
				TreeNode newNode = nodes.Add(node.ToString());
				newNode.Tag = node;
				Type type = node.Data.GetType();
				newNode.ImageIndex = m_ElementTypes.IndexOf(type);
				if (type.BaseType == typeof(FormField))
				{
					newNode.ForeColor = node.Data.IsValidElement() ? Color.Black : Color.Red;
				}
				if (node == oSelected)
				{
					selected = newNode;
				}
				// A match found deeper replaces the current one; since a node appears only once,
				// at most one match exists.
				TreeNode res = AddNodes(newNode.Nodes, node, oSelected);
				if (res != null)
				{
					selected = res;
				}
			}
			return selected;
		}

		private void OnExpandAll()
		{
			m_TreeView.SuspendLayout();
			m_TreeView.ExpandAll();
			m_TreeView.ResumeLayout();
		}

		/// <summary>
		/// Collapses everything, then re-expands the first top-level node so the form's direct
		/// children stay visible. It assumes the tree has at least one node.
		/// </summary>
		private void OnCollapseAll()
		{
			m_TreeView.SuspendLayout();
			m_TreeView.CollapseAll();
			m_TreeView.Nodes[0].Expand();
			m_TreeView.ResumeLayout();
		}

		/// <summary>
		/// Sets each node's selected icon to its normal icon, so a selected node keeps its type
		/// icon instead of the tree's default selected image 0. Recursion enters only expanded
		/// nodes with children, so nodes under collapsed branches keep whatever they had.
		/// </summary>
		private void UpdateTreeIcons(TreeNodeCollection Nodes)
		{
			foreach (TreeNode node in Nodes)
			{
				if (node.Nodes.Count > 0 && node.IsExpanded)
				{
					node.SelectedImageIndex = node.ImageIndex;
					UpdateTreeIcons(node.Nodes);
				}
				else
				{
					node.SelectedImageIndex = node.ImageIndex;
				}
			}
		}
		/// <summary>
		/// The TreeNode's Tag holds the model node, so selecting in the view drives CurrentNode and
		/// the property grid.
		/// </summary>
		private void AfterTreeViewNodeSelect(TreeViewEventArgs e)
		{
			SetCurrentNode(e.Node.Tag as INode<FormElement>);
		}
		private void BeforeTreeViewNodeSelect(TreeViewCancelEventArgs e)
		{
			// Cancelling here keeps the user on the item with a rejected name until it is fixed.
			e.Cancel = !GridValueValidatedOK;
		}
		private void OnTreeViewMouseClick(MouseEventArgs e)
		{
			// Right-click does not select by default in a TreeView. Selecting here makes the
			// context menu act on the clicked node, and the selection still goes through
			// BeforeSelect and may be refused.
			if (e.Button == MouseButtons.Right)
			{
				// Point where the mouse is clicked. 
				// Select the node at the mouse position. 
				System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
				TreeNode newSelected = this.m_TreeView.GetNodeAt(p);
				if (newSelected != null)
				{
					this.m_TreeView.SelectedNode = newSelected;
				}
			}
		}
		/// <summary>
		/// Ignores nodes without data, such as the tree's root. Otherwise it shows the node in the
		/// grid, refreshes selected icons and updates the enabled buttons.
		/// </summary>
		private void SetCurrentNode(INode<FormElement> Node)
		{
			if (Node.Data == null)
			{
				return;
			}
			CurrentNode = Node;
			m_PropertyGrid.SelectedObject = CurrentNode.Data;
			UpdateTreeIcons(m_TreeView.Nodes);
			UpdateUI();
		}
		/// <summary>
		/// Checks direct children only, by exact type, so a rule of the same type under a nested
		/// child does not count.
		/// </summary>
		private bool ContainsRule(INode<FormElement> Node, Type RuleType)
		{
			foreach(INode<FormElement> element in Node.DirectChildren.Nodes)
			{
				if (element.Data.GetType() == RuleType)
				{
					return true;
				}
			}
			return false;
		}
		/// A node is supposed to be a group.
		private bool ChildsAcceptRule(INode<FormElement> Group, Type RuleType)
		{
			foreach(INode<FormElement> element in Group.DirectChildren.Nodes)
			{
				if (element.Data.GetType().BaseType == typeof(FormField))
				{
					var field = (FormField) element.Data;
					if( field.AcceptRule(RuleType))
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Empty names pass; otherwise the first regex match must cover the whole name. "_x1"
		/// matches all 3 characters and passes. "1abc" first matches "abc" (3 of 4) and fails, and
		/// "ab-cd" first matches "ab" and fails. Characters from \x7f to \xff count as letters.
		/// </summary>
		private bool IsValidFieldName(string sFieldName)
		{		
		    if (sFieldName.Length == 0)
		    {
		    	return true;
		    }
		    // Invalid chars  " "
		    if (sFieldName.Contains(" "))
		    {
		    	return false;
		    }
		    Regex LetterNumberUnderscore = new Regex(@"[a-zA-Z_\x7f-\xff][a-zA-Z0-9_\x7f-\xff]*");
		    MatchCollection mc = LetterNumberUnderscore.Matches(sFieldName);
		    if (mc.Count == 0)
		    {
		    	return false;
		    }
		    if (mc[0].Length < sFieldName.Length)
		    {
		    	return false;
		    }
		    return true;
		}
		/// <summary>
		/// Re-checks the Name row whenever it is selected in the grid, so a stored rejected name
		/// keeps the lock and its message. Selecting any row on a non-field node clears the lock.
		/// </summary>
		private void SelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
		{
			if (CurrentNode.Data.GetType().BaseType == typeof(FormField))
			{
				if (e.NewSelection.Label == "Name")
				{
					// Passing false means the field being edited is counted itself, so exactly one
					// match is needed.
					if (!IsValidFieldName(e.NewSelection.Value.ToString()) || !IsNameUnique(e.NewSelection.Value.ToString(), false))
					{
						if (!IsNameUnique(e.NewSelection.Value.ToString(), false))
						{
							LastError = string.Format("Field names must be unique, please correct field name {0}", e.NewSelection.Value.ToString());
						}
						else
						{
							LastError = string.Format("Field names start with a letter or underscore, followed by letters, numbers, or underscores, please correct field name {0}", e.NewSelection.Value.ToString());
						}
						GridValueValidatedOK = false;
						UpdateStatusBar();
					}
					else
					{
						GridValueValidatedOK = true;
						LastError = "";
						UpdateStatusBar();
					}
				}
				// While a rejected name is stored, another row keeps the lock and its message.
				else if (GridValueValidatedOK)
				{
					GridValueValidatedOK = true;
					LastError = "";
					UpdateStatusBar();
				}
			}
			else
			{
				GridValueValidatedOK = true;
				LastError = "";
				UpdateStatusBar();		
			}			
		}
		private void UpdateGridHelpColor(bool bItemIsValid)
		{
			m_PropertyGrid.HelpForeColor = bItemIsValid ? Color.Black : Color.Red;
		}
		/// <summary>
		/// Runs after the grid has written a value. A Name change is checked for format and
		/// uniqueness. On failure it shows the message, points the beacon at the edited row and
		/// sets the lock. On success it marks the form changed, renames the tree node from the
		/// element's ToString and regenerates code without rebuilding the tree.
		/// </summary>
		private void PropertyValueChanged(PropertyValueChangedEventArgs e)
		{
			if (CurrentNode.Data.GetType().BaseType == typeof(FormField))
			{
				if (e.ChangedItem.Label == "Name")
				{
					if (!IsValidFieldName(e.ChangedItem.Value.ToString()) || !IsNameUnique(e.ChangedItem.Value.ToString(), false))
					{
						if (!IsNameUnique(e.ChangedItem.Value.ToString(), false))
						{
							LastError = string.Format("Field names must be unique, please correct field name {0}", e.ChangedItem.Value.ToString());
						}
						else
						{
							LastError = string.Format("Field names start with a letter or underscore, followed by letters, numbers, or underscores, please correct field name {0}", e.ChangedItem.Value.ToString());
						}
						// The beacon rectangle is the row editor shifted left by a third of its
						// width and then widened by a third on each side: width 150 at x 200
						// becomes width 250 at x 100.
						System.Drawing.Rectangle r = m_PropertyGrid.ActiveControl.Bounds;
						r.Offset(-r.Width / 3, 0);
						r.Inflate(r.Width / 3, 0);
						
						// You need to transform the rectangle to screen coordinates.
						System.Drawing.Rectangle screenRect = m_PropertyGrid.ActiveControl.Parent.RectangleToScreen(r);
						UpdateStatusBar();
						locusEffectsProvider.ShowLocusEffect(this, screenRect, m_ValidationNotificationEffect);
						GridValueValidatedOK = false;
					}
					else
					{
						LastError = "";
						m_bFormChanged = true;
						GridValueValidatedOK = true;
						UpdateStatusBar();
						// Only the selected node's label is updated, so it follows the edited
						// value without the tree being rebuilt.
						this.m_TreeView.SelectedNode.Text = CurrentNode.ToString();
						GenerateCode();
					}
				}
				// A change to another row leaves a rejected name locked until it is corrected.
				else if (GridValueValidatedOK)
				{
					LastError = "";
					m_bFormChanged = true;
					GridValueValidatedOK = true;
					UpdateStatusBar();		
					this.m_TreeView.SelectedNode.Text = CurrentNode.ToString();
					GenerateCode();
				}
			}
			else
			{
				LastError = "";
				m_bFormChanged = true;
				GridValueValidatedOK = true;
				UpdateStatusBar();		
				this.m_TreeView.SelectedNode.Text = CurrentNode.ToString();
				GenerateCode();
			}
		}
		#endregion
		#region Other private functions
		/// <summary>
		/// A rule may be added when the node itself or one of its direct field children accepts
		/// that rule type, and no rule of the same type is already a direct child. UpdateUI calls
		/// this only for nodes whose type derives directly from FormField, so the cast yields a
		/// field.
		/// </summary>
		private bool CanAddRuleToTheCurrentGroup(Type type)
		{
			FormField field = CurrentNode.Data as FormField;
			return (field.AcceptRule(type) || this.ChildsAcceptRule(CurrentNode, type)) && !this.ContainsRule(CurrentNode, type);
		}
		/// <summary>
		/// Same test as for groups, used when the selected node is a single field.
		/// </summary>
		bool CanAddRuleToTheCurrentField(Type type)
		{
			FormField field = CurrentNode.Data as FormField;
			return (field.AcceptRule(type)  || this.ChildsAcceptRule(CurrentNode, type)) && !this.ContainsRule(CurrentNode, type);
		}
		/// m_FormTree can already contain the name to check
		private bool IsNameUnique(string sName, bool bNewElement)
		{
			if(sName.Length == 0)
			{
				return true;
			}
			int iCounter = 0;
			foreach(INode<FormElement> element in m_FormTree.AllChildren.Nodes)
			{
				if ((element.Data.GetType().BaseType == typeof(FormField)) && (((FormField)element.Data).Name.Equals(sName)))
				{
					iCounter++;
				}
			}
			return bNewElement ? iCounter == 0 : iCounter == 1;
		}
		
		/// <summary>
		/// True when no radio anywhere in the tree has this value; empty values pass.
		/// </summary>
		private bool IsRadioValueUnique(string sName)
		{
			if(sName.Length == 0)
			{
				return true;
			}
			int iCounter = 0;
			foreach(INode<FormElement> element in m_FormTree.AllChildren.Nodes)
			{
				if ((element.Data.GetType() == typeof(Radio)) && (((Radio)element.Data).Value.Equals(sName)))
				{
					iCounter++;
				}
			}
			return iCounter == 0;
		}
		/// <summary>
		/// Recomputes which move, delete and rule-add commands apply to CurrentNode and enables the
		/// matching toolbar buttons and menu items. All flags start false, so a node whose type
		/// does not derive directly from FormField can only be moved up or down and deleted.
		/// </summary>
		private void UpdateUI()
		{
			bool bCanMoveToPrevious = false;
			bool bCanMoveToNext = false;
			bool bCanMoveToChild = false;
			bool bCanMoveToParent = false;
			bool bCanDelete = false;
			bool bNodeIsFirst = false;
			bool bNodeIsForm = false;
			bool bNodeIsGroup = false;
			bool bNodeIsChild = false;
			bool bPreviousIsGroup = false;
			bool bCanAddRequired = false;
			bool bCanAddMaxLength = false;
			bool bCanAddRangeLength = false;
			bool bCanAddMinLength = false;
			bool bCanAddRegex = false;
			bool bCanAddEmail = false;
			bool bCanAddEmailOrBlank = false;
			bool bCanAddLettersOnly = false;
			bool bCanAddAlphanumeric = false;
			bool bCanAddNumeric = false;

			// CurrentNode and its Parent must both be set.
			Type type = this.CurrentNode.Data.GetType();
			bool bIsAFormField = type.BaseType == typeof(FormField);
			
			bNodeIsFirst = CurrentNode.Parent == TreeRoot.First;
			bNodeIsForm = CurrentNode.Data.GetType() == typeof(QuickForm);
			bNodeIsGroup = CurrentNode.Data.GetType() == typeof(Group);
			if (CurrentNode.Parent.Data != null)
				bNodeIsChild = CurrentNode.Parent.Data.GetType() == typeof(Group);
			if (CurrentNode.Previous != null && CurrentNode.Previous.Data != null)
				bPreviousIsGroup = CurrentNode.Previous.Data.GetType() == typeof(Group);

			bCanMoveToPrevious = CurrentNode.CanMoveToPrevious;
			bCanMoveToNext = CurrentNode.CanMoveToNext;
			if (bIsAFormField)
			{
				// Can move into group if previous is a group
				if ((bNodeIsChild) || (bNodeIsForm) || (bNodeIsGroup) || !bPreviousIsGroup)
				{
					bCanMoveToChild = false;
				}
				else
				{
					// Nesting stops at one level: only a field outside any group, whose previous
					// sibling is a group, may move into that group.
					bCanMoveToChild = CurrentNode.CanMoveToChild;
				}
				// Move from group to parent form?
				if ((bNodeIsForm) || (bNodeIsFirst))
				{
					bCanMoveToParent = false;
				}
				else
				{
					bCanMoveToParent = CurrentNode.CanMoveToParent;
				}
				// Groups and plain fields use their own checks; the form node gets no rule
				// buttons.
				if (CurrentNode.Data.GetType() == typeof(Group))
				{
					bCanAddRequired = CanAddRuleToTheCurrentGroup(typeof(RuleRequired));
					bCanAddMaxLength = CanAddRuleToTheCurrentGroup(typeof(RuleMaxLength));
					bCanAddMinLength = CanAddRuleToTheCurrentGroup(typeof(RuleMinLength));
					bCanAddRangeLength = CanAddRuleToTheCurrentGroup(typeof(RuleRangeLength));
					bCanAddRegex = CanAddRuleToTheCurrentGroup(typeof(RuleRegex));
					bCanAddEmail = CanAddRuleToTheCurrentGroup(typeof(RuleEmail));
					bCanAddEmailOrBlank = CanAddRuleToTheCurrentGroup(typeof(RuleEmailOrBlank));
					bCanAddLettersOnly = CanAddRuleToTheCurrentGroup(typeof(RuleLettersOnly));
					bCanAddAlphanumeric = CanAddRuleToTheCurrentGroup(typeof(RuleAlphanumeric));
					bCanAddNumeric = CanAddRuleToTheCurrentGroup(typeof(RuleNumeric));
				}
				else if (CurrentNode.Data.GetType() != typeof(QuickForm))
				{
					bCanAddRequired = CanAddRuleToTheCurrentField(typeof(RuleRequired));
					bCanAddMaxLength = CanAddRuleToTheCurrentField(typeof(RuleMaxLength));
					bCanAddMinLength = CanAddRuleToTheCurrentField(typeof(RuleMinLength));
					bCanAddRangeLength = CanAddRuleToTheCurrentField(typeof(RuleRangeLength));
					bCanAddRegex = CanAddRuleToTheCurrentField(typeof(RuleRegex));
					bCanAddEmail = CanAddRuleToTheCurrentField(typeof(RuleEmail));
					bCanAddEmailOrBlank = CanAddRuleToTheCurrentField(typeof(RuleEmailOrBlank));
					bCanAddLettersOnly = CanAddRuleToTheCurrentField(typeof(RuleLettersOnly));
					bCanAddAlphanumeric = CanAddRuleToTheCurrentField(typeof(RuleAlphanumeric));
					bCanAddNumeric = CanAddRuleToTheCurrentField(typeof(RuleNumeric));
				}
			}
			// Only the form cannot be deleted through these buttons, and DeleteElement treats the
			// form as a request for a new one.
			bCanDelete = !bNodeIsForm;
			tbButtonMoveUp.Enabled = bCanMoveToPrevious;
			MenuItemMoveUp.Enabled = bCanMoveToPrevious;
			tbButtonMoveDown.Enabled = bCanMoveToNext;
			MenuItemMoveDown.Enabled = bCanMoveToNext;
			tbButtonMoveToChild.Enabled = bCanMoveToChild;
			MenuItemMoveToChild.Enabled = bCanMoveToChild;
			tbButtonMoveToParent.Enabled = bCanMoveToParent;
			MenuItemMoveToParent.Enabled = bCanMoveToParent;
			tbButtonDelete.Enabled = bCanDelete;
			MenuItemDelete.Enabled = bCanDelete;
			
			tbButtonNewRequired.Enabled = bCanAddRequired;
			tbButtonNewMaxLength.Enabled = bCanAddMaxLength;
			tbButtonNewRangeLength.Enabled = bCanAddRangeLength;
			tbButtonNewMinLength.Enabled = bCanAddMinLength;
			tbButtonNewRegex.Enabled = bCanAddRegex;
			tbButtonNewEmail.Enabled = bCanAddEmail;
			tbButtonNewEmailOrBlank.Enabled = bCanAddEmailOrBlank;
			tbButtonNewLettersOnly.Enabled = bCanAddLettersOnly;
			tbButtonNewAlphanumeric.Enabled = bCanAddAlphanumeric;
			tbButtonNewNumeric.Enabled = bCanAddNumeric;
		}
		private bool IsValidNode(INode<FormElement> Node)
		{
			return Node != null && Node.Data != null;
		}
		private bool IsValidCurrentNode()
		{
			return IsValidNode(CurrentNode);
		}
		/// <summary>
		/// Fields may only sit under a form or a group. When anything else is selected, CurrentNode
		/// is moved to the form, which is created first if missing; the tree selection itself is
		/// not changed.
		/// </summary>
		private bool CheckCurrentNode()
		{
			if( !IsValidCurrentNode())
			{
				return false;
			}
			if((CurrentNode.Data.GetType() != typeof(QuickForm)) && (CurrentNode.Data.GetType() != typeof(Group)))
			{
				if (TreeRoot == null)
				{
					this.AddForm();
				}
				CurrentNode = TreeRoot;
			}
			return true;
		}
		/// <summary>
		/// Starts a fresh tree whose root has one QuickForm child, forgets the current file so the
		/// next Save asks for a name, and resets the name counters.
		/// </summary>
		private void AddForm()
		{
			m_FormTree = NodeTree<FormElement>.NewTree();
			TreeRoot = m_FormTree.Root.AddChild(new QuickForm("frmForm1"));
			m_csCurrentFile = string.Empty;
			ResetItemsCount();
		}
		/// <summary>
		/// Increments the type's counter before formatting and repeats until the name is unused.
		/// With the TextField counter at 2 and txtField3 already in the tree, it returns txtField4
		/// and leaves the counter at 4. The type needs an entry in ElementCounts.
		/// </summary>
		private string GetNextName(string sFormat, Type type)
		{
			string result = string.Format(sFormat, ++ElementCounts[type]);
			while(!IsNameUnique(result, true))
			{
				result = string.Format(sFormat, ++ElementCounts[type]);
			}
			return result;
		}
		private void AddGroup()
		{
			AddGroup(GetNextName("grpGroup{0}", typeof(Group)));
		}
		/// <summary>
		/// Groups always go directly under the form, whatever is selected. Returns the new node, or
		/// null when there is no form.
		/// </summary>
		private INode<FormElement> AddGroup(string sGroupName)
		{
			if(TreeRoot == null)
			{
				ShowInformation("Please add form");
				return null;
			}
			INode<FormElement> result = TreeRoot.AddChild(new Group(sGroupName));
			m_bFormChanged = true;
			OnViewRefresh();
			return result;
		}
		/// <summary>
		/// Fields go under the form or selected group via CheckCurrentNode, and rules go under the
		/// selected node once it is known to have data. Any other element goes under the selected
		/// node without checks. The view is then rebuilt and the previous tree selection restored.
		/// </summary>
		private void AddElement<T>(T field) where T: FormElement
		{
			if (field.GetType().BaseType == typeof(FormField))
			{
				if (!CheckCurrentNode())
				{
					return;
				}
			}
			else if (field.GetType().BaseType == typeof(FormRule))
			{
				if (!this.IsValidCurrentNode())
				{
					return;
				}
			}
			m_bFormChanged = true;
			CurrentNode.AddChild(field);	
			OnViewRefresh();
		}
		private void AddButton()
		{
			this.AddElement(new Button(GetNextName("btnButton{0}", typeof(Button))));
		}
		private void AddTextField()
		{
			this.AddElement(new TextField(GetNextName("txtField{0}", typeof(TextField))));
		}
		private void AddPassword()
		{
			this.AddElement(new Password(GetNextName("txtPassword{0}", typeof(Password))));
		}
		private void AddTextArea()
		{
			this.AddElement(new TextArea(GetNextName("txtArea{0}", typeof(TextArea))));
		}
		private void AddSelect()
		{
			this.AddElement(new Select(GetNextName("slctSelect{0}", typeof(Select))));
		}
		private void AddCheckBox()
		{
			this.AddElement(new CheckBox(GetNextName("chckOption{0}", typeof(CheckBox))));
		}
		/// <summary>
		/// Creates a group for radios under the form and makes it current, so the radio lands
		/// inside it.
		/// </summary>
		private void AddDefaultRadioGroup()
		{
			var group = this.AddGroup(GetNextName("radGroup{0}", typeof(Group)));
			this.SetCurrentNode(group);
		}
		/// <summary>
		/// Makes sure the radio goes into a group. A selected group is used as is, a selected node
		/// inside a group hands over to that group, and otherwise a new radio group is created. The
		/// radio then gets the next ValueN not used by any radio, for example Value3 when the
		/// counter is at 2.
		/// </summary>
		private void AddRadio()
		{
			if(!IsValidCurrentNode())
			{
				return;
			}
			if (CurrentNode.Data.GetType() != typeof(Group))
			{
				if (this.IsValidNode(CurrentNode.Parent))
				{
					if (CurrentNode.Parent.Data.GetType() != typeof(Group))
					{
						this.AddDefaultRadioGroup();
					}
					else if (CurrentNode.Parent.Data.GetType() == typeof(Group))
					{
						SetCurrentNode(CurrentNode.Parent);
					}
				}
				else
				{
					this.AddDefaultRadioGroup();
				}
			}
			string sRadioValue = string.Format("Value{0}", ++m_iRadioValuesCounter);
			while(!IsRadioValueUnique(sRadioValue))
			{
				sRadioValue = string.Format("Value{0}", ++m_iRadioValuesCounter);
			}
			this.AddElement(new Radio("", GetNextName("RadioOption{0}", typeof(Radio)), sRadioValue));
		}
		/// <summary>
		/// HTML and Header elements start with fixed strings rather than numbered names, so they
		/// need no counter.
		/// </summary>
		private void AddHTML()
		{
			this.AddElement(new HTML("&nbsp;"));
		}
		private void AddHidden()
		{
			this.AddElement(new Hidden(GetNextName("Hidden{0}", typeof(Hidden))));
		}
		private void AddFileUpload()
		{
			this.AddElement(new FileUpload(GetNextName("Upload{0}", typeof(FileUpload))));
		}
		private void AddHeader()
		{
			this.AddElement(new Header("", "Header text here."));
		}
		/// <summary>
		/// Rule types go under the current node; UpdateUI enables each rule button only where
		/// CanAddRule allows it.
		/// </summary>
		private void AddRequired()
		{
			this.AddElement(new RuleRequired());
		}
		private void AddMaxLength()
		{
			this.AddElement(new RuleMaxLength());
		}
		private void AddMinLength()
		{
			this.AddElement(new RuleMinLength());
		}
		private void AddRangeLength()
		{
			this.AddElement(new RuleRangeLength());
		}
		private void AddRegex()
		{
			this.AddElement(new RuleRegex());
		}
		private void AddEmail()
		{
			this.AddElement(new RuleEmail());
		}
		private void AddEmailOrBlank()
		{
			this.AddElement(new RuleEmailOrBlank());
		}
		private void AddLettersOnly()
		{
			this.AddElement(new RuleLettersOnly());
		}

		private void AddAlphanumeric()
		{
			this.AddElement(new RuleAlphanumeric());
		}
        
		private void AddNumeric()
		{
			this.AddElement(new RuleNumeric());
		}
        
		/// <summary>
		/// Deleting the form starts a new form. Otherwise the node is removed from its parent by
		/// its data, and the selected TreeNode is removed in place instead of the view being
		/// rebuilt. Any validation lock and beacon are cleared because the rejected element may be
		/// the one deleted. It assumes the selected TreeNode belongs to CurrentNode.
		/// </summary>
		private void DeleteElement()
		{
			if (this.CurrentNode == null)
			{
				ShowInformation("Nothing to delete !");
				return;
			}
			if (this.CurrentNode.Data == null)
			{
				ShowInformation("Invalid element !");
				return;
			}
			if (this.CurrentNode.Data.GetType() == typeof(QuickForm))
			{
				OnNewForm();
				return;
			}
			CurrentNode.Parent.Remove(CurrentNode.Data);
			this.GridValueValidatedOK = true;
			locusEffectsProvider.StopActiveLocusEffect();
			m_bFormChanged = true;
			m_TreeView.SelectedNode.Remove();
			this.GenerateCode();
		}
		/// <summary>
		/// The move operations rely on UpdateUI having enabled them only where the node can move.
		/// The rebuilt view reselects the same node object.
		/// </summary>
		private void MoveUp()
		{
			CurrentNode.MoveToPrevious();
			m_bFormChanged = true;
			OnViewRefresh();
		}
		private void MoveDown()
		{
			CurrentNode.MoveToNext();
			m_bFormChanged = true;
			OnViewRefresh();
		}
		private void MoveToChild()
		{
			CurrentNode.MoveToChild();
			m_bFormChanged = true;
			OnViewRefresh();
		}
		private void MoveToParent()
		{
			CurrentNode.MoveToParent();
			m_bFormChanged = true;
			OnViewRefresh();
		}
		private void SaveForm(string sFilename)
		{
			// A file that could not be written is not recorded, and the form stays changed.
			if (!XMLSerialize(sFilename))
			{
				return;
			}
			// The saved path becomes the one tried at the next start when Open_last_edited is on.
			Properties.Settings.Default.Last_edited = sFilename;
			Properties.Settings.Default.Save();
			m_bFormChanged = false;
		}
		/// <summary>
		/// Path of the open file. It is empty for a new form, which sends Save to Save As.
		/// </summary>
		private string m_csCurrentFile = String.Empty;
		/// <summary>
		/// Refused while a grid value is rejected; OnClosing also calls it.
		/// </summary>
		private void SaveForm()
		{
			if (!GridValueValidatedOK)
			{
				return;
			}
			if (m_csCurrentFile.Length == 0)
			{
				SaveFormAs();
				return;
			}
			SaveForm(m_csCurrentFile);
		}
		/// <summary>
		/// Asks for a path and saves there; the chosen path becomes the current file for later
		/// plain saves.
		/// </summary>
		private void SaveFormAs()
		{
			if (!GridValueValidatedOK)
			{
				return;
			}
			if (this.TreeRoot == null)
			{
				ShowInformation("Nothing to save !");
				return;
			}
			if (m_SaveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				string sFilename = m_SaveFileDialog.FileName;
				SaveForm(sFilename);
				m_csCurrentFile = sFilename;
			}
		}
		private bool LoadForm(string sFilename)
		{
			// A file that does not load leaves the open tree, TreeRoot and file name as they were.
			ITree<FormElement> tree = XMLDeserialize(sFilename);
			if (tree == null)
			{
				return false;
			}
			m_FormTree = tree;
			// TreeRoot must point into the new tree before OnViewRefresh and GenerateCode run.
			TreeRoot = m_FormTree.Root.Child;
			m_csCurrentFile = sFilename;
			Properties.Settings.Default.Last_edited = sFilename;
			Properties.Settings.Default.Save();
			m_bFormChanged = false;
			// Counters restart at zero, and GetNextName skips names already loaded.
			ResetItemsCount();
			OnViewRefresh();
			return true;
		}
		/// <summary>
		/// Exceptions from opening the chosen file, which XMLDeserialize does not catch, are
		/// reported here. A file that opens but does not deserialize is reported inside
		/// XMLDeserialize and leaves the form unchanged.
		/// </summary>
		private void LoadForm()
		{
			try
			{
				if (m_OpenFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					string sFilename = m_OpenFileDialog.FileName;
					LoadForm(sFilename);
				}
			}
			catch (SystemException Ex)
			{
				ShowInformation("Sorry, cannot load file.\r\nError information:\r\n" + Ex.Message);
			}
		}
		/// <summary>
		/// Opens the file with FileMode.Create, which replaces any existing content, and serializes
		/// a copy of the tree into it. Any SystemException is shown to the user and returns false,
		/// so SaveForm leaves the dirty flag set.
		/// </summary>
		private bool XMLSerialize(string sFilename)
		{
			try
			{
				using (Stream stream = File.Open(sFilename, FileMode.Create, FileAccess.Write))
				{
					ITree<FormElement> copy = m_FormTree.Copy();
					copy.XmlSerialize(stream);
				}
				return true;
			}
			catch (SystemException Ex)
			{
				ShowInformation("Sorry, cannot save file.\r\nError information:\r\n" + Ex.Message);
				return false;
			}
		}
		/// <summary>
		/// File.Open sits outside the try, so a missing or locked file throws to the caller; only
		/// deserialization errors become a message and a null result. Both catches give the same
		/// message, since InvalidOperationException, which XmlSerializer raises for unreadable
		/// content, is itself a SystemException.
		/// </summary>
		private ITree<FormElement> XMLDeserialize(string sFilename)
		{
			using (Stream stream = File.Open(sFilename, FileMode.Open, FileAccess.Read))
			{
				try
				{
					return NodeTree<FormElement>.XmlDeserialize(stream);					
				}
				catch (InvalidOperationException)
				{
					ShowInformation("Sorry, cannot load form.\nFile can be created by newer version of the program.\nPlease visit our website and download latest version.");
					return null;
				}
				catch (SystemException)
				{
					ShowInformation("Sorry, cannot load form.\nFile can be created by newer version of the program.\nPlease visit our website and download latest version.");
					return null;
				}
			}
		}
		/// <summary>
		/// Setting an empty string stores "Ready" instead, and every assignment refreshes the
		/// status label.
		/// </summary>
		private string LastError
		{
			get
			{
				return 	m_sLastError;
			}
			set
			{
				if (value.Length > 0)
				{
					m_sLastError = value;
				}
				else
				{
					m_sLastError = m_sReady;
				}
				UpdateStatusBar();
			}
		}
		
		private string m_sLastError = string.Empty;
		private string m_sReady = "Ready";
		/// <summary>
		/// The label is black only for the exact "Ready" text and red for anything else, including
		/// the empty string held before the first assignment.
		/// </summary>
		private void UpdateStatusBar()
		{
			m_StatusLabel.Text = LastError;
			if (LastError == m_sReady)
			{
				m_StatusLabel.ForeColor = Color.Black;
			}
			else
			{
				m_StatusLabel.ForeColor = Color.Red;
			}
		}
		/// <summary>
		/// Checks that field names are unique across the form before code is generated, and writes
		/// the first duplicate into the status bar; success resets it to Ready. Unlike
		/// IsNameUnique, it scans from the form node and stops at the first clash.
		/// </summary>
		private bool CanGenerateCode()
		{
			List<string> names = new List<string>();

			//take all node with form field data and add their names to a list until a name is already present;
			//then return an error. Empty names are never added, so they may repeat.
			foreach (INode<FormElement> node in TreeRoot.AllChildren.Nodes)
			{
				//check if node is a form field
				if (node.Data.GetType().BaseType == typeof(FormField))
				{
					FormField field = (FormField)node.Data;

					// do we have a field with this name already?		
					if (names.Contains(field.Name))
					{
						LastError = "Field names must be unique, please correct field name " + field.Name;
						return false;
					}
					if (field.Name.Length > 0)
					{
						names.Add(field.Name);
					}
				}
			}
			LastError = "";
			return true;
		}
		/// <summary>
		/// Does nothing without a form. If names clash or the generator fails, the previous code
		/// stays in the box. The copy and save buttons are enabled only when the box holds text.
		/// </summary>
		private void GenerateCode()
		{
			if (TreeRoot != null)
			{
				if (CanGenerateCode())
				{
					CodeGenerator cg = new CodeGenerator(TreeRoot);
					if (cg.GenerateCode())
					{
						m_GeneratedCodeTextBox.Text = cg.Code;
						m_GeneratedCodeTextBox.Invalidate();
						m_GeneratedCodeTextBox.Update();
					}
				}
				btnCopyCode.Enabled = m_GeneratedCodeTextBox.Text.Length > 0;
				btnSaveToFile.Enabled = m_GeneratedCodeTextBox.Text.Length > 0;
			}
		}

		/// <summary>
		/// Regenerates when the Code tab becomes current, after Selecting has let it through.
		/// </summary>
		private void TabControlSelectedIndexChanged()
		{
			if (m_TabControl.SelectedIndex == 1)
			{
				this.GenerateCode();
			}
		}
		private void CopyGeneratedCodeToClipboard()
		{
			Welcome welcome = new Welcome();
			welcome.ShowDialog(this);
		}
		
		private void SaveGeneratedCodeToFile()
		{
			Welcome welcome = new Welcome();
			welcome.ShowDialog(this);
		}

		/// <summary>
		/// Code is regenerated only when the settings dialog closes with OK.
		/// </summary>
		private void OnSettings()
		{
			ProgramSettings settings = new ProgramSettings();
			if (settings.ShowDialog() == DialogResult.OK)
			{
				GenerateCode();
			}

		}
		private void OnAppAbout()
		{
			AboutProgram about = new AboutProgram();
			about.ShowDialog();
		}
		/// <summary>
		/// Saves automatically on closing when there are unsaved edits and Save_On_Close is set.
		/// With no current file this opens Save As, and while a name is rejected nothing is saved.
		/// Closing itself is never cancelled.
		/// </summary>
		private void OnClosing(FormClosingEventArgs e)
		{
			if (m_bFormChanged == true && Properties.Settings.Default.Save_On_Close == true)
			{
				SaveForm();
			}
		}
		
		#endregion

		#region Event handlers

		/// <summary>
		/// Handlers wired in InitializeComponent; each forwards to a method above that does the
		/// work.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			OnClosing(e);
		}
		private void m_TreeView_MouseClick(object sender, MouseEventArgs e)
		{
			OnTreeViewMouseClick(e);
		}
		private void m_TabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			OnTabControl_Selecting(e);
		}
		private void m_TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			BeforeTreeViewNodeSelect(e);
		}
		private void m_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			AfterTreeViewNodeSelect(e);
		}
		private void PropertyGridSelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			SelectedGridItemChanged(e);
		}
		private void PropertyGridPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			PropertyValueChanged(e);
		}
		private void m_ToolbarButtonSave_Click(object sender, EventArgs e)
		{
			SaveForm();
		}
		private void tbButtonLoad_Click(object sender, EventArgs e)
		{
			LoadForm();
		}
		private void tbButtonSaveAs_Click(object sender, EventArgs e)
		{
			SaveFormAs();
		}
		private void m_TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabControlSelectedIndexChanged();
		}
		private void btnCopyCode_Click(object sender, EventArgs e)
		{
			CopyGeneratedCodeToClipboard();
		}
		private void MainForm_Load(object sender, EventArgs e)
		{
			OnFormLoad();
		}
		private void tbButtonNewGroup_Click_1(object sender, EventArgs e)
		{
			AddGroup();
		}
		private void tbButtonNewForm1_Click(object sender, EventArgs e)
		{
			OnNewForm();
		}
		private void tbButtonNewButton_Click(object sender, EventArgs e)
		{
			AddButton();
		}
		private void tbButtonNewText_Click(object sender, EventArgs e)
		{
			AddTextField();
		}
		private void tbButtonMoveUp_Click_1(object sender, EventArgs e)
		{
			MoveUp();
		}
		private void tbButtonMoveDown_Click_1(object sender, EventArgs e)
		{
			MoveDown();
		}
		private void tbButtonMoveToChild_Click_1(object sender, EventArgs e)
		{
			MoveToChild();
		}
		private void tbButtonMoveToParent_Click_1(object sender, EventArgs e)
		{
			MoveToParent();
		}
		private void tbButtonDelete_Click_2(object sender, EventArgs e)
		{
			DeleteElement();
		}
		private void tbButtonNewTextArea_Click(object sender, EventArgs e)
		{
			AddTextArea();
		}
		private void tbButtonNewPassword_Click(object sender, EventArgs e)
		{
			AddPassword();
		}
		private void tbButtonNewSelect_Click(object sender, EventArgs e)
		{
			AddSelect();
		}
		private void tbButtonProgramOptions_Click(object sender, EventArgs e)
		{
			OnSettings();
		}
		private void tbButtonNewRadio_Click(object sender, EventArgs e)
		{
			AddRadio();
		}
		private void tbButtonNewHTML_Click(object sender, EventArgs e)
		{
			AddHTML();
		}
		private void tbButtonNewCheckBox_Click(object sender, EventArgs e)
		{
			AddCheckBox();
		}
		private void tbButtonNewHidden_Click(object sender, EventArgs e)
		{
			AddHidden();
		}
		private void tbButtonAbout_Click(object sender, EventArgs e)
		{
			OnAppAbout();
		}
		private void tbButtonNewFileUpload_Click(object sender, EventArgs e)
		{
			AddFileUpload();
		}
		private void tbButtonNewHeader_Click(object sender, EventArgs e)
		{
			AddHeader();
		}
		private void tbButtonNewRequired_Click(object sender, EventArgs e)
		{
			AddRequired();
		}
		private void tbButtonNewMaxLength_Click(object sender, EventArgs e)
		{
			AddMaxLength();
		}
		private void tbButtonNewRangeLength_Click(object sender, EventArgs e)
		{
			AddRangeLength();
		}
		private void tbButtonNewMinLength_Click(object sender, EventArgs e)
		{
			AddMinLength();
		}
		private void tbButtonNewRegex_Click(object sender, EventArgs e)
		{
			AddRegex();
		}
		private void tbButtonNewEmail_Click(object sender, EventArgs e)
		{
			AddEmail();
		}
		private void tbButtonNewEmailOrBlank_Click(object sender, EventArgs e)
		{
			AddEmailOrBlank();
		}
		private void tbButtonNewLettersOnly_Click(object sender, EventArgs e)
		{
			AddLettersOnly();
		}
		private void tbButtonNewAlphanumeric_Click(object sender, EventArgs e)
		{
			AddAlphanumeric();
		}
		private void tbButtonNewNumeric_Click(object sender, EventArgs e)
		{
			AddNumeric();
		}
		private void tbButtonCollapseAll_Click(object sender, EventArgs e)
		{
			OnCollapseAll();
		}
		private void tbButtonExpandAll_Click(object sender, EventArgs e)
		{
			OnExpandAll();
		}
		private void btnSaveToFile_Click(object sender, EventArgs e)
		{
			SaveGeneratedCodeToFile();
		}
		private void MenuItemMoveToParent_Click(object sender, EventArgs e)
		{
			MoveToParent();
		}
		private void MenuItemMoveToChild_Click(object sender, EventArgs e)
		{
			MoveToChild();
		}
		private void MenuItemMoveUp_Click(object sender, EventArgs e)
		{
			MoveUp();
		}
		private void MenuItemMoveDown_Click(object sender, EventArgs e)
		{
			MoveDown();
		}
		private void MenuItemDelete_Click(object sender, EventArgs e)
		{
			DeleteElement();
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Holds the components created with it below, namely the context menu, both image lists
		/// and the locus provider, so that Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView m_TreeView;
		private System.Windows.Forms.TabControl m_TabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private TextBox2 m_GeneratedCodeTextBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCopyCode;
		private System.Windows.Forms.PropertyGrid m_PropertyGrid;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton m_ToolbarButtonSave;
		private System.Windows.Forms.ToolStripButton tbButtonLoad;
		private System.Windows.Forms.SaveFileDialog m_SaveFileDialog;
		private System.Windows.Forms.OpenFileDialog m_OpenFileDialog;
		private System.Windows.Forms.ToolStripButton tbButtonSaveAs;
		private System.Windows.Forms.ContextMenuStrip TreeViewContextMenu;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton tbButtonNewButton;
		private System.Windows.Forms.ToolStripButton tbButtonNewHidden;
		private System.Windows.Forms.ToolStripButton tbButtonNewCheckBox;
		private System.Windows.Forms.ToolStripButton tbButtonNewRadio;
		private System.Windows.Forms.ToolStripButton tbButtonNewSelect;
		private System.Windows.Forms.ToolStripButton tbButtonNewText;
		private System.Windows.Forms.ToolStripButton tbButtonNewHTML;
		private System.Windows.Forms.ToolStripButton tbButtonNewGroup;
		private System.Windows.Forms.ToolStripButton tbButtonNewForm1;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Window-state helper; the constructor gives it this form and the registry path.
		/// </summary>
		private PersistWindowState m_windowState;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.ToolStripButton tbButtonMoveUp;
		private System.Windows.Forms.ToolStripButton tbButtonMoveDown;
		private System.Windows.Forms.ToolStripButton tbButtonMoveToChild;
		private System.Windows.Forms.ToolStripButton tbButtonMoveToParent;
		private System.Windows.Forms.ToolStripButton tbButtonDelete;
		private System.Windows.Forms.ToolStripButton tbButtonNewTextArea;
		private System.Windows.Forms.ToolStripButton tbButtonNewPassword;
		private System.Windows.Forms.ToolStripButton tbButtonProgramOptions;
		private System.Windows.Forms.ToolStripButton tbButtonAbout;
		private System.Windows.Forms.ToolStrip toolStrip4;
		private System.Windows.Forms.ToolStripButton tbButtonNewRequired;
		private System.Windows.Forms.ToolStripButton tbButtonNewMaxLength;
		private System.Windows.Forms.ToolStripButton tbButtonNewRangeLength;
		private System.Windows.Forms.ToolStripButton tbButtonNewRegex;
		private System.Windows.Forms.ToolStripButton tbButtonNewEmail;
		private System.Windows.Forms.ToolStripButton tbButtonNewEmailOrBlank;
		private System.Windows.Forms.ToolStripButton tbButtonNewLettersOnly;
		private System.Windows.Forms.ToolStripButton tbButtonNewFileUpload;
		private BigMansStuff.LocusEffects.LocusEffectsProvider locusEffectsProvider;
		/// <summary>
		/// Beacon built in InitializeLocusEffects and shown over a rejected Name row.
		/// </summary>
		private BigMansStuff.LocusEffects.BeaconLocusEffect m_ValidationNotificationEffect;
		private System.Windows.Forms.ToolStripButton tbButtonNewNumeric;
		private System.Windows.Forms.ToolStripButton tbButtonNewAlphanumeric;
		private System.Windows.Forms.ToolStripButton tbButtonNewHeader;
		private System.Windows.Forms.ToolStripButton tbButtonNewMinLength;
		private System.Windows.Forms.ToolStripButton tbButtonExpandAll;
		private System.Windows.Forms.ToolStripButton tbButtonCollapseAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Button btnSaveToFile;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMoveToParent;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMoveToChild;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMoveUp;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMoveDown;
		private System.Windows.Forms.ToolStripStatusLabel m_StatusLabel;

		/// <summary>
		/// Disposes the components container before the base form does its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out every control, loads images from resources and attaches the
		/// handlers above. The image order in imageList1 follows the order of m_ElementTypes, and
		/// tab index 1 is the Code page.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tbButtonLoad = new System.Windows.Forms.ToolStripButton();
			this.m_ToolbarButtonSave = new System.Windows.Forms.ToolStripButton();
			this.tbButtonSaveAs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbButtonProgramOptions = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbButtonAbout = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.m_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.TreeViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemMoveToParent = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemMoveToChild = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.m_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.m_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.tbButtonNewForm1 = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewGroup = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewButton = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewText = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewTextArea = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewPassword = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewSelect = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewRadio = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewCheckBox = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewHTML = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewHidden = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewFileUpload = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewHeader = new System.Windows.Forms.ToolStripButton();
			this.locusEffectsProvider = new BigMansStuff.LocusEffects.LocusEffectsProvider(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.m_TreeView = new System.Windows.Forms.TreeView();
			this.toolStrip4 = new System.Windows.Forms.ToolStrip();
			this.tbButtonNewRequired = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewMaxLength = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewRangeLength = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewMinLength = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewRegex = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewEmail = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewEmailOrBlank = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewLettersOnly = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewAlphanumeric = new System.Windows.Forms.ToolStripButton();
			this.tbButtonNewNumeric = new System.Windows.Forms.ToolStripButton();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.tbButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.tbButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.tbButtonMoveToParent = new System.Windows.Forms.ToolStripButton();
			this.tbButtonMoveToChild = new System.Windows.Forms.ToolStripButton();
			this.tbButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbButtonExpandAll = new System.Windows.Forms.ToolStripButton();
			this.tbButtonCollapseAll = new System.Windows.Forms.ToolStripButton();
			this.m_TabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.m_PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.m_GeneratedCodeTextBox = new TextBox2();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSaveToFile = new System.Windows.Forms.Button();
			this.btnCopyCode = new System.Windows.Forms.Button();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.TreeViewContextMenu.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStrip4.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.m_TabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbButtonLoad,
				this.m_ToolbarButtonSave,
				this.tbButtonSaveAs,
				this.toolStripSeparator3,
				this.tbButtonProgramOptions,
				this.toolStripSeparator1,
				this.tbButtonAbout});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.ShowItemToolTips = false;
			this.toolStrip1.Size = new System.Drawing.Size(652, 44);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.TabStop = true;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tbButtonLoad
			// 
			this.tbButtonLoad.Image = ((System.Drawing.Image)(resources.GetObject("tbButtonLoad.Image")));
			this.tbButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonLoad.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
			this.tbButtonLoad.Name = "tbButtonLoad";
			this.tbButtonLoad.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.tbButtonLoad.Size = new System.Drawing.Size(38, 41);
			this.tbButtonLoad.Text = "Load";
			this.tbButtonLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbButtonLoad.Click += new System.EventHandler(this.tbButtonLoad_Click);
			// 
			// m_ToolbarButtonSave
			// 
			this.m_ToolbarButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("m_ToolbarButtonSave.Image")));
			this.m_ToolbarButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ToolbarButtonSave.Name = "m_ToolbarButtonSave";
			this.m_ToolbarButtonSave.Size = new System.Drawing.Size(35, 41);
			this.m_ToolbarButtonSave.Text = "Save";
			this.m_ToolbarButtonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_ToolbarButtonSave.Click += new System.EventHandler(this.m_ToolbarButtonSave_Click);
			// 
			// tbButtonSaveAs
			// 
			this.tbButtonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("tbButtonSaveAs.Image")));
			this.tbButtonSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonSaveAs.Name = "tbButtonSaveAs";
			this.tbButtonSaveAs.Size = new System.Drawing.Size(50, 41);
			this.tbButtonSaveAs.Text = "Save As";
			this.tbButtonSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbButtonSaveAs.Click += new System.EventHandler(this.tbButtonSaveAs_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 44);
			// 
			// tbButtonProgramOptions
			// 
			this.tbButtonProgramOptions.Image = Properties.Resources.properties24;
			this.tbButtonProgramOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonProgramOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonProgramOptions.Name = "tbButtonProgramOptions";
			this.tbButtonProgramOptions.Size = new System.Drawing.Size(50, 41);
			this.tbButtonProgramOptions.Text = "Settings";
			this.tbButtonProgramOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbButtonProgramOptions.Click += new System.EventHandler(this.tbButtonProgramOptions_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 44);
			// 
			// tbButtonAbout
			// 
			this.tbButtonAbout.Image = Properties.Resources.information;
			this.tbButtonAbout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonAbout.Name = "tbButtonAbout";
			this.tbButtonAbout.Size = new System.Drawing.Size(83, 41);
			this.tbButtonAbout.Text = "About program";
			this.tbButtonAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbButtonAbout.Click += new System.EventHandler(this.tbButtonAbout_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_StatusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 414);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(652, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// m_StatusLabel
			// 
			this.m_StatusLabel.Name = "m_StatusLabel";
			this.m_StatusLabel.Size = new System.Drawing.Size(38, 17);
			this.m_StatusLabel.Text = "Ready";
			// 
			// TreeViewContextMenu
			// 
			this.TreeViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.MenuItemMoveToParent,
				this.MenuItemMoveToChild,
				this.MenuItemMoveUp,
				this.MenuItemMoveDown,
				this.MenuItemDelete});
			this.TreeViewContextMenu.Name = "TreeViewContextMenu";
			this.TreeViewContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.TreeViewContextMenu.Size = new System.Drawing.Size(162, 114);
			// 
			// MenuItemMoveToParent
			// 
			this.MenuItemMoveToParent.Image = Properties.Resources.DataContainer_MovePreviousHS;
			this.MenuItemMoveToParent.Name = "MenuItemMoveToParent";
			this.MenuItemMoveToParent.Size = new System.Drawing.Size(161, 22);
			this.MenuItemMoveToParent.Text = "Move To Parent";
			this.MenuItemMoveToParent.Click += new System.EventHandler(this.MenuItemMoveToParent_Click);
			// 
			// MenuItemMoveToChild
			// 
			this.MenuItemMoveToChild.Image = Properties.Resources.DataContainer_MoveNextHS;
			this.MenuItemMoveToChild.Name = "MenuItemMoveToChild";
			this.MenuItemMoveToChild.Size = new System.Drawing.Size(161, 22);
			this.MenuItemMoveToChild.Text = "Move To Child";
			this.MenuItemMoveToChild.Click += new System.EventHandler(this.MenuItemMoveToChild_Click);
			// 
			// MenuItemMoveUp
			// 
			this.MenuItemMoveUp.Image = Properties.Resources.FillUpHS;
			this.MenuItemMoveUp.Name = "MenuItemMoveUp";
			this.MenuItemMoveUp.Size = new System.Drawing.Size(161, 22);
			this.MenuItemMoveUp.Text = "Move Up";
			this.MenuItemMoveUp.Click += new System.EventHandler(this.MenuItemMoveUp_Click);
			// 
			// MenuItemMoveDown
			// 
			this.MenuItemMoveDown.Image = Properties.Resources.FillDownHS;
			this.MenuItemMoveDown.Name = "MenuItemMoveDown";
			this.MenuItemMoveDown.Size = new System.Drawing.Size(161, 22);
			this.MenuItemMoveDown.Text = "Move Down";
			this.MenuItemMoveDown.Click += new System.EventHandler(this.MenuItemMoveDown_Click);
			// 
			// MenuItemDelete
			// 
			this.MenuItemDelete.Image = Properties.Resources.delete24;
			this.MenuItemDelete.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.MenuItemDelete.Name = "MenuItemDelete";
			this.MenuItemDelete.Size = new System.Drawing.Size(161, 22);
			this.MenuItemDelete.Text = "Delete";
			this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList1.Images.SetKeyName(0, "Control_Form.bmp");
			this.imageList1.Images.SetKeyName(1, "OrgChartHS.png");
			this.imageList1.Images.SetKeyName(2, "Control_Button.bmp");
			this.imageList1.Images.SetKeyName(3, "Control_TextBox.bmp");
			this.imageList1.Images.SetKeyName(4, "TextboxHS.png");
			this.imageList1.Images.SetKeyName(5, "Control_MaskedTextBox.bmp");
			this.imageList1.Images.SetKeyName(6, "Control_ComboBox.bmp");
			this.imageList1.Images.SetKeyName(7, "Control_RadioButton.bmp");
			this.imageList1.Images.SetKeyName(8, "Control_Checkbox.bmp");
			this.imageList1.Images.SetKeyName(9, "Control_WebBrowser.bmp");
			this.imageList1.Images.SetKeyName(10, "Webcontrol_Hiddenfield.bmp");
			this.imageList1.Images.SetKeyName(11, "saveHS.png");
			this.imageList1.Images.SetKeyName(12, "header.png");
			this.imageList1.Images.SetKeyName(13, "required.bmp");
			this.imageList1.Images.SetKeyName(14, "maxlength1.bmp");
			this.imageList1.Images.SetKeyName(15, "minlength.bmp");
			this.imageList1.Images.SetKeyName(16, "minlength1.bmp");
			this.imageList1.Images.SetKeyName(17, "regex.bmp");
			this.imageList1.Images.SetKeyName(18, "email.bmp");
			this.imageList1.Images.SetKeyName(19, "emailorblank.bmp");
			this.imageList1.Images.SetKeyName(20, "lettersonly.bmp");
			this.imageList1.Images.SetKeyName(21, "alphanumeric.png");
			this.imageList1.Images.SetKeyName(22, "numeric.png");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "PropertiesHS.png");
			this.imageList2.Images.SetKeyName(1, "ActualSizeHS.png");
			// 
			// m_OpenFileDialog
			// 
			this.m_OpenFileDialog.FileName = "openFileDialog1";
			// 
			// toolStrip2
			// 
			this.toolStrip2.AutoSize = false;
			this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbButtonNewForm1,
				this.tbButtonNewGroup,
				this.tbButtonNewButton,
				this.tbButtonNewText,
				this.tbButtonNewTextArea,
				this.tbButtonNewPassword,
				this.tbButtonNewSelect,
				this.tbButtonNewRadio,
				this.tbButtonNewCheckBox,
				this.tbButtonNewHTML,
				this.tbButtonNewHidden,
				this.tbButtonNewFileUpload,
				this.tbButtonNewHeader});
			this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.toolStrip2.Location = new System.Drawing.Point(0, 44);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip2.Size = new System.Drawing.Size(32, 370);
			this.toolStrip2.TabIndex = 1;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// tbButtonNewForm1
			// 
			this.tbButtonNewForm1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewForm1.Image = Properties.Resources.Control_Form;
			this.tbButtonNewForm1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewForm1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.tbButtonNewForm1.Name = "tbButtonNewForm1";
			this.tbButtonNewForm1.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewForm1.Text = "New Form";
			this.tbButtonNewForm1.Click += new System.EventHandler(this.tbButtonNewForm1_Click);
			// 
			// tbButtonNewGroup
			// 
			this.tbButtonNewGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewGroup.Image = Properties.Resources.OrgChartHS;
			this.tbButtonNewGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewGroup.Name = "tbButtonNewGroup";
			this.tbButtonNewGroup.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewGroup.Text = "New Group";
			this.tbButtonNewGroup.Click += new System.EventHandler(this.tbButtonNewGroup_Click_1);
			// 
			// tbButtonNewButton
			// 
			this.tbButtonNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewButton.Image = Properties.Resources.Control_Button;
			this.tbButtonNewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewButton.Name = "tbButtonNewButton";
			this.tbButtonNewButton.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewButton.Text = "New Button";
			this.tbButtonNewButton.Click += new System.EventHandler(this.tbButtonNewButton_Click);
			// 
			// tbButtonNewText
			// 
			this.tbButtonNewText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewText.Image = Properties.Resources.Control_TextBox;
			this.tbButtonNewText.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewText.Name = "tbButtonNewText";
			this.tbButtonNewText.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewText.Text = "New Text field";
			this.tbButtonNewText.Click += new System.EventHandler(this.tbButtonNewText_Click);
			// 
			// tbButtonNewTextArea
			// 
			this.tbButtonNewTextArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewTextArea.Image = Properties.Resources.TextboxHS;
			this.tbButtonNewTextArea.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewTextArea.Name = "tbButtonNewTextArea";
			this.tbButtonNewTextArea.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewTextArea.Text = "New Text Area";
			this.tbButtonNewTextArea.Click += new System.EventHandler(this.tbButtonNewTextArea_Click);
			// 
			// tbButtonNewPassword
			// 
			this.tbButtonNewPassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewPassword.Image = Properties.Resources.Control_MaskedTextBox;
			this.tbButtonNewPassword.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewPassword.Name = "tbButtonNewPassword";
			this.tbButtonNewPassword.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewPassword.Text = "New Password Field";
			this.tbButtonNewPassword.Click += new System.EventHandler(this.tbButtonNewPassword_Click);
			// 
			// tbButtonNewSelect
			// 
			this.tbButtonNewSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewSelect.Image = Properties.Resources.Control_ComboBox;
			this.tbButtonNewSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewSelect.Name = "tbButtonNewSelect";
			this.tbButtonNewSelect.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewSelect.Text = "New Select";
			this.tbButtonNewSelect.Click += new System.EventHandler(this.tbButtonNewSelect_Click);
			// 
			// tbButtonNewRadio
			// 
			this.tbButtonNewRadio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewRadio.Image = Properties.Resources.Control_RadioButton;
			this.tbButtonNewRadio.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewRadio.Name = "tbButtonNewRadio";
			this.tbButtonNewRadio.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewRadio.Text = "New Radio";
			this.tbButtonNewRadio.Click += new System.EventHandler(this.tbButtonNewRadio_Click);
			// 
			// tbButtonNewCheckBox
			// 
			this.tbButtonNewCheckBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewCheckBox.Image = Properties.Resources.Control_Checkbox;
			this.tbButtonNewCheckBox.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewCheckBox.Name = "tbButtonNewCheckBox";
			this.tbButtonNewCheckBox.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewCheckBox.Text = "New Checkbox";
			this.tbButtonNewCheckBox.Click += new System.EventHandler(this.tbButtonNewCheckBox_Click);
			// 
			// tbButtonNewHTML
			// 
			this.tbButtonNewHTML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewHTML.Image = Properties.Resources.Control_WebBrowser;
			this.tbButtonNewHTML.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewHTML.Name = "tbButtonNewHTML";
			this.tbButtonNewHTML.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewHTML.Text = "New HTML";
			this.tbButtonNewHTML.Click += new System.EventHandler(this.tbButtonNewHTML_Click);
			// 
			// tbButtonNewHidden
			// 
			this.tbButtonNewHidden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewHidden.Image = Properties.Resources.Webcontrol_Hiddenfield;
			this.tbButtonNewHidden.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewHidden.Name = "tbButtonNewHidden";
			this.tbButtonNewHidden.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewHidden.Text = "New Hidden";
			this.tbButtonNewHidden.Click += new System.EventHandler(this.tbButtonNewHidden_Click);
			// 
			// tbButtonNewFileUpload
			// 
			this.tbButtonNewFileUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewFileUpload.Image = Properties.Resources.saveHS;
			this.tbButtonNewFileUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewFileUpload.Name = "tbButtonNewFileUpload";
			this.tbButtonNewFileUpload.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewFileUpload.Text = "New File Upload";
			this.tbButtonNewFileUpload.Click += new System.EventHandler(this.tbButtonNewFileUpload_Click);
			// 
			// tbButtonNewHeader
			// 
			this.tbButtonNewHeader.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewHeader.Image = Properties.Resources.header;
			this.tbButtonNewHeader.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewHeader.Name = "tbButtonNewHeader";
			this.tbButtonNewHeader.Size = new System.Drawing.Size(29, 20);
			this.tbButtonNewHeader.Text = "New Header";
			this.tbButtonNewHeader.Click += new System.EventHandler(this.tbButtonNewHeader_Click);
			// 
			// locusEffectsProvider
			// 
			this.locusEffectsProvider.FramesPerSecond = 25;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(32, 44);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.m_TreeView);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip4);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip3);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.m_TabControl);
			this.splitContainer1.Size = new System.Drawing.Size(620, 370);
			this.splitContainer1.SplitterDistance = 182;
			this.splitContainer1.TabIndex = 2;
			// 
			// m_TreeView
			// 
			this.m_TreeView.ContextMenuStrip = this.TreeViewContextMenu;
			this.m_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TreeView.HideSelection = false;
			this.m_TreeView.ImageIndex = 0;
			this.m_TreeView.ImageList = this.imageList1;
			this.m_TreeView.Location = new System.Drawing.Point(0, 25);
			this.m_TreeView.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.m_TreeView.Name = "m_TreeView";
			this.m_TreeView.SelectedImageIndex = 0;
			this.m_TreeView.ShowNodeToolTips = true;
			this.m_TreeView.Size = new System.Drawing.Size(150, 345);
			this.m_TreeView.TabIndex = 0;
			this.m_TreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_TreeView_MouseClick);
			this.m_TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_TreeView_AfterSelect);
			this.m_TreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_TreeView_BeforeSelect);
			// 
			// toolStrip4
			// 
			this.toolStrip4.AutoSize = false;
			this.toolStrip4.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbButtonNewRequired,
				this.tbButtonNewMaxLength,
				this.tbButtonNewRangeLength,
				this.tbButtonNewMinLength,
				this.tbButtonNewRegex,
				this.tbButtonNewEmail,
				this.tbButtonNewEmailOrBlank,
				this.tbButtonNewLettersOnly,
				this.tbButtonNewAlphanumeric,
				this.tbButtonNewNumeric});
			this.toolStrip4.Location = new System.Drawing.Point(150, 25);
			this.toolStrip4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.toolStrip4.Name = "toolStrip4";
			this.toolStrip4.Padding = new System.Windows.Forms.Padding(1, 2, 0, 0);
			this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip4.Size = new System.Drawing.Size(32, 345);
			this.toolStrip4.Stretch = true;
			this.toolStrip4.TabIndex = 2;
			this.toolStrip4.Text = "toolStrip4";
			// 
			// tbButtonNewRequired
			// 
			this.tbButtonNewRequired.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewRequired.Image = Properties.Resources.@required;
			this.tbButtonNewRequired.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewRequired.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewRequired.Name = "tbButtonNewRequired";
			this.tbButtonNewRequired.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewRequired.Text = "Required";
			this.tbButtonNewRequired.Click += new System.EventHandler(this.tbButtonNewRequired_Click);
			// 
			// tbButtonNewMaxLength
			// 
			this.tbButtonNewMaxLength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewMaxLength.Image = Properties.Resources.maxlength1;
			this.tbButtonNewMaxLength.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewMaxLength.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewMaxLength.Name = "tbButtonNewMaxLength";
			this.tbButtonNewMaxLength.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewMaxLength.Text = "Max Length";
			this.tbButtonNewMaxLength.Click += new System.EventHandler(this.tbButtonNewMaxLength_Click);
			// 
			// tbButtonNewRangeLength
			// 
			this.tbButtonNewRangeLength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewRangeLength.Image = Properties.Resources.minlength;
			this.tbButtonNewRangeLength.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewRangeLength.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewRangeLength.Name = "tbButtonNewRangeLength";
			this.tbButtonNewRangeLength.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewRangeLength.Text = "Range Length";
			this.tbButtonNewRangeLength.Click += new System.EventHandler(this.tbButtonNewRangeLength_Click);
			// 
			// tbButtonNewMinLength
			// 
			this.tbButtonNewMinLength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewMinLength.Image = Properties.Resources.minlength1;
			this.tbButtonNewMinLength.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewMinLength.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewMinLength.Name = "tbButtonNewMinLength";
			this.tbButtonNewMinLength.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewMinLength.Text = "Min Length";
			this.tbButtonNewMinLength.Click += new System.EventHandler(this.tbButtonNewMinLength_Click);
			// 
			// tbButtonNewRegex
			// 
			this.tbButtonNewRegex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewRegex.Image = Properties.Resources.regex;
			this.tbButtonNewRegex.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewRegex.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewRegex.Name = "tbButtonNewRegex";
			this.tbButtonNewRegex.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewRegex.Text = "Regex";
			this.tbButtonNewRegex.Click += new System.EventHandler(this.tbButtonNewRegex_Click);
			// 
			// tbButtonNewEmail
			// 
			this.tbButtonNewEmail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewEmail.Image = Properties.Resources.email;
			this.tbButtonNewEmail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewEmail.Name = "tbButtonNewEmail";
			this.tbButtonNewEmail.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewEmail.Text = "Email";
			this.tbButtonNewEmail.Click += new System.EventHandler(this.tbButtonNewEmail_Click);
			// 
			// tbButtonNewEmailOrBlank
			// 
			this.tbButtonNewEmailOrBlank.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewEmailOrBlank.Image = Properties.Resources.emailorblank;
			this.tbButtonNewEmailOrBlank.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewEmailOrBlank.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewEmailOrBlank.Name = "tbButtonNewEmailOrBlank";
			this.tbButtonNewEmailOrBlank.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewEmailOrBlank.Text = "Email or blank";
			this.tbButtonNewEmailOrBlank.Click += new System.EventHandler(this.tbButtonNewEmailOrBlank_Click);
			// 
			// tbButtonNewLettersOnly
			// 
			this.tbButtonNewLettersOnly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewLettersOnly.Image = Properties.Resources.lettersonly;
			this.tbButtonNewLettersOnly.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonNewLettersOnly.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewLettersOnly.Name = "tbButtonNewLettersOnly";
			this.tbButtonNewLettersOnly.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewLettersOnly.Text = "Letters Only";
			this.tbButtonNewLettersOnly.Click += new System.EventHandler(this.tbButtonNewLettersOnly_Click);
			// 
			// tbButtonNewAlphanumeric
			// 
			this.tbButtonNewAlphanumeric.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewAlphanumeric.Image = Properties.Resources.alphanumeric;
			this.tbButtonNewAlphanumeric.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewAlphanumeric.Name = "tbButtonNewAlphanumeric";
			this.tbButtonNewAlphanumeric.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewAlphanumeric.Text = "Alphanumeric";
			this.tbButtonNewAlphanumeric.Click += new System.EventHandler(this.tbButtonNewAlphanumeric_Click);
			// 
			// tbButtonNewNumeric
			// 
			this.tbButtonNewNumeric.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonNewNumeric.Image = Properties.Resources.numeric;
			this.tbButtonNewNumeric.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonNewNumeric.Name = "tbButtonNewNumeric";
			this.tbButtonNewNumeric.Size = new System.Drawing.Size(30, 20);
			this.tbButtonNewNumeric.Text = "Numeric";
			this.tbButtonNewNumeric.Click += new System.EventHandler(this.tbButtonNewNumeric_Click);
			// 
			// toolStrip3
			// 
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbButtonMoveUp,
				this.tbButtonMoveDown,
				this.tbButtonMoveToParent,
				this.tbButtonMoveToChild,
				this.tbButtonDelete,
				this.toolStripSeparator2,
				this.tbButtonExpandAll,
				this.tbButtonCollapseAll});
			this.toolStrip3.Location = new System.Drawing.Point(0, 0);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip3.Size = new System.Drawing.Size(182, 25);
			this.toolStrip3.TabIndex = 1;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// tbButtonMoveUp
			// 
			this.tbButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonMoveUp.Image = Properties.Resources.FillUpHS;
			this.tbButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonMoveUp.Name = "tbButtonMoveUp";
			this.tbButtonMoveUp.Size = new System.Drawing.Size(23, 22);
			this.tbButtonMoveUp.Text = "Move Up";
			this.tbButtonMoveUp.Click += new System.EventHandler(this.tbButtonMoveUp_Click_1);
			// 
			// tbButtonMoveDown
			// 
			this.tbButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonMoveDown.Image = Properties.Resources.FillDownHS;
			this.tbButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonMoveDown.Name = "tbButtonMoveDown";
			this.tbButtonMoveDown.Size = new System.Drawing.Size(23, 22);
			this.tbButtonMoveDown.Text = "Move Down";
			this.tbButtonMoveDown.Click += new System.EventHandler(this.tbButtonMoveDown_Click_1);
			// 
			// tbButtonMoveToParent
			// 
			this.tbButtonMoveToParent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonMoveToParent.Image = Properties.Resources.DataContainer_MovePreviousHS;
			this.tbButtonMoveToParent.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonMoveToParent.Name = "tbButtonMoveToParent";
			this.tbButtonMoveToParent.Size = new System.Drawing.Size(23, 22);
			this.tbButtonMoveToParent.Text = "Move To Parent";
			this.tbButtonMoveToParent.Click += new System.EventHandler(this.tbButtonMoveToParent_Click_1);
			// 
			// tbButtonMoveToChild
			// 
			this.tbButtonMoveToChild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonMoveToChild.Image = Properties.Resources.DataContainer_MoveNextHS;
			this.tbButtonMoveToChild.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonMoveToChild.Name = "tbButtonMoveToChild";
			this.tbButtonMoveToChild.Size = new System.Drawing.Size(23, 22);
			this.tbButtonMoveToChild.Text = "Move To Child";
			this.tbButtonMoveToChild.Click += new System.EventHandler(this.tbButtonMoveToChild_Click_1);
			// 
			// tbButtonDelete
			// 
			this.tbButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbButtonDelete.Image")));
			this.tbButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonDelete.Name = "tbButtonDelete";
			this.tbButtonDelete.Size = new System.Drawing.Size(23, 22);
			this.tbButtonDelete.Text = "Delete";
			this.tbButtonDelete.Click += new System.EventHandler(this.tbButtonDelete_Click_2);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbButtonExpandAll
			// 
			this.tbButtonExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonExpandAll.Image = Properties.Resources.Expand_large;
			this.tbButtonExpandAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonExpandAll.Name = "tbButtonExpandAll";
			this.tbButtonExpandAll.Size = new System.Drawing.Size(23, 22);
			this.tbButtonExpandAll.Text = "Expand All";
			this.tbButtonExpandAll.Click += new System.EventHandler(this.tbButtonExpandAll_Click);
			// 
			// tbButtonCollapseAll
			// 
			this.tbButtonCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbButtonCollapseAll.Image = Properties.Resources.Collapse_large;
			this.tbButtonCollapseAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbButtonCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbButtonCollapseAll.Name = "tbButtonCollapseAll";
			this.tbButtonCollapseAll.Size = new System.Drawing.Size(23, 22);
			this.tbButtonCollapseAll.Text = "Collapse All";
			this.tbButtonCollapseAll.Click += new System.EventHandler(this.tbButtonCollapseAll_Click);
			// 
			// m_TabControl
			// 
			this.m_TabControl.Controls.Add(this.tabPage1);
			this.m_TabControl.Controls.Add(this.tabPage2);
			this.m_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TabControl.ImageList = this.imageList2;
			this.m_TabControl.Location = new System.Drawing.Point(0, 0);
			this.m_TabControl.Name = "m_TabControl";
			this.m_TabControl.SelectedIndex = 0;
			this.m_TabControl.Size = new System.Drawing.Size(434, 370);
			this.m_TabControl.TabIndex = 0;
			this.m_TabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.m_TabControl_Selecting);
			this.m_TabControl.SelectedIndexChanged += new System.EventHandler(this.m_TabControl_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.m_PropertyGrid);
			this.tabPage1.ImageIndex = 0;
			this.tabPage1.Location = new System.Drawing.Point(4, 23);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(426, 343);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Properties";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// m_PropertyGrid
			// 
			this.m_PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PropertyGrid.HelpBackColor = System.Drawing.Color.White;
			this.m_PropertyGrid.HelpForeColor = System.Drawing.Color.Black;
			this.m_PropertyGrid.LineColor = System.Drawing.SystemColors.ControlLight;
			this.m_PropertyGrid.Location = new System.Drawing.Point(3, 3);
			this.m_PropertyGrid.Name = "m_PropertyGrid";
			this.m_PropertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
			this.m_PropertyGrid.Size = new System.Drawing.Size(420, 337);
			this.m_PropertyGrid.TabIndex = 0;
			this.m_PropertyGrid.ToolbarVisible = false;
			this.m_PropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.PropertyGridSelectedGridItemChanged);
			this.m_PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGridPropertyValueChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.m_GeneratedCodeTextBox);
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.ImageIndex = 1;
			this.tabPage2.Location = new System.Drawing.Point(4, 23);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(426, 343);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Code";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// m_GeneratedCodeTextBox
			// 
			this.m_GeneratedCodeTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.m_GeneratedCodeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GeneratedCodeTextBox.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.m_GeneratedCodeTextBox.Location = new System.Drawing.Point(3, 3);
			this.m_GeneratedCodeTextBox.Multiline = true;
			this.m_GeneratedCodeTextBox.Name = "m_GeneratedCodeTextBox";
			this.m_GeneratedCodeTextBox.ReadOnly = true;
			this.m_GeneratedCodeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_GeneratedCodeTextBox.ShortcutsEnabled = false;
			this.m_GeneratedCodeTextBox.Size = new System.Drawing.Size(420, 307);
			this.m_GeneratedCodeTextBox.TabIndex = 1;
			this.m_GeneratedCodeTextBox.WordWrap = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnSaveToFile);
			this.panel1.Controls.Add(this.btnCopyCode);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 310);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(420, 30);
			this.panel1.TabIndex = 0;
			// 
			// btnSaveToFile
			// 
			this.btnSaveToFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnSaveToFile.Image = Properties.Resources.saveHS;
			this.btnSaveToFile.Location = new System.Drawing.Point(170, 5);
			this.btnSaveToFile.Name = "btnSaveToFile";
			this.btnSaveToFile.Size = new System.Drawing.Size(122, 25);
			this.btnSaveToFile.TabIndex = 1;
			this.btnSaveToFile.Text = "Save To File";
			this.btnSaveToFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSaveToFile.UseVisualStyleBackColor = true;
			this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
			// 
			// btnCopyCode
			// 
			this.btnCopyCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCopyCode.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyCode.Image")));
			this.btnCopyCode.Location = new System.Drawing.Point(297, 5);
			this.btnCopyCode.Margin = new System.Windows.Forms.Padding(8);
			this.btnCopyCode.Name = "btnCopyCode";
			this.btnCopyCode.Size = new System.Drawing.Size(122, 25);
			this.btnCopyCode.TabIndex = 0;
			this.btnCopyCode.Text = "Copy to clipboard";
			this.btnCopyCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCopyCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCopyCode.UseVisualStyleBackColor = true;
			this.btnCopyCode.Click += new System.EventHandler(this.btnCopyCode_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(652, 436);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(660, 470);
			this.Name = "MainForm";
			this.Text = "HTML_QuickForm Pilot";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.TreeViewContextMenu.ResumeLayout(false);
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.toolStrip4.ResumeLayout(false);
			this.toolStrip4.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.m_TabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}	
}
