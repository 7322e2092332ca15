using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Tree;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HTMLQuickFormPilot.Tests
{
	/// <summary>
	/// A shown MainForm, driven through its own toolbar buttons, tree view and property grid.
	/// </summary>
	internal sealed class Designer : IDisposable
	{
		public readonly MainForm Form;

		public Designer(string sFile = "")
		{
			Form = new MainForm(sFile);
			Form.Show();
		}

		/// <summary>
		/// Opens a form tree as the program opens a file given at start.
		/// </summary>
		public static Designer Open(ITree<FormElement> tree)
		{
			string sFile = Path.GetTempFileName();
			try
			{
				using (Stream stream = File.Create(sFile))
				{
					tree.XmlSerialize(stream);
				}
				return new Designer(sFile);
			}
			finally
			{
				File.Delete(sFile);
			}
		}

		/// <summary>
		/// Does what opens modal dialogs and, from a Forms timer, hands each dialog that shows to
		/// answer, which must close it; without answer the dialog is closed. Returns the dialogs'
		/// type names in the order they showed.
		/// </summary>
		public static List<string> Answer(Action action, Action<Form> answer = null)
		{
			List<Form> dialogs = new List<Form>();
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += (sender, e) =>
				{
					foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !dialogs.Contains(f)).ToList())
					{
						dialogs.Add(dialog);
						(answer ?? (f => f.Close()))(dialog);
					}
				};
				timer.Start();
				action();
			}
			return dialogs.Select(f => f.GetType().Name).ToList();
		}

		/// <summary>
		/// Holds Shift down or lets it go, as Mono's X11 driver records a key that the user holds.
		/// </summary>
		public static void HoldShift(bool bDown)
		{
			BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic;
			object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", any | BindingFlags.Static).GetValue(null);
			byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", any | BindingFlags.Instance).GetValue(keyboard);
			keys[(int)Keys.ShiftKey] = (byte)(bDown ? 0x80 : 0);
		}

		public T Get<T>(string sField)
		{
			return (T)typeof(MainForm).GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public bool Enabled(string sButton)
		{
			return Get<ToolStripButton>(sButton).Enabled;
		}

		public void Press(string sButton)
		{
			Assert.True(Enabled(sButton), sButton + " is disabled");
			Get<ToolStripButton>(sButton).PerformClick();
		}

		public TreeView Tree
		{
			get { return Get<TreeView>("m_TreeView"); }
		}

		public string Code
		{
			get { return Get<TextBox>("m_GeneratedCodeTextBox").Text; }
		}

		public ToolStripStatusLabel Status
		{
			get { return Get<ToolStripStatusLabel>("m_StatusLabel"); }
		}

		/// <summary>
		/// The tree view as text: each node's label, with its children in brackets.
		/// </summary>
		public string Outline
		{
			get { return Describe(Tree.Nodes); }
		}

		private static string Describe(TreeNodeCollection nodes)
		{
			return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Nodes.Count == 0 ? n.Text : n.Text + "(" + Describe(n.Nodes) + ")"));
		}

		public void Select(string sLabel)
		{
			Tree.SelectedNode = Find(Tree.Nodes, sLabel);
			Assert.Equal(sLabel, Tree.SelectedNode.Text);
		}

		private static TreeNode Find(TreeNodeCollection nodes, string sLabel)
		{
			foreach (TreeNode node in nodes)
			{
				TreeNode found = node.Text == sLabel ? node : Find(node.Nodes, sLabel);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Types a value into the selected element's property, as the user does in the grid.
		/// </summary>
		public void SetProperty(string sLabel, object value)
		{
			PropertyGrid grid = Get<PropertyGrid>("m_PropertyGrid");
			GridItem root = grid.SelectedGridItem;
			while (root.Parent != null)
			{
				root = root.Parent;
			}
			GridItem item = FindItem(root, sLabel);
			grid.SelectedGridItem = item;
			// The grid's row view has the focus while the user types, as the beacon's placing needs.
			FindControl(grid, "PropertyGridView").Focus();
			item.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Invoke(item, new object[] { value, null });
		}

		private static Control FindControl(Control parent, string sTypeName)
		{
			foreach (Control child in parent.Controls)
			{
				Control found = child.GetType().Name == sTypeName ? child : FindControl(child, sTypeName);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static GridItem FindItem(GridItem parent, string sLabel)
		{
			foreach (GridItem item in parent.GridItems)
			{
				GridItem found = item.Label == sLabel ? item : FindItem(item, sLabel);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// True when the Code tab opens; the Properties tab is shown again afterwards.
		/// </summary>
		public bool OpenCodeTab()
		{
			TabControl tabs = Get<TabControl>("m_TabControl");
			tabs.SelectedIndex = 1;
			bool bOpened = tabs.SelectedIndex == 1;
			tabs.SelectedIndex = 0;
			return bOpened;
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
