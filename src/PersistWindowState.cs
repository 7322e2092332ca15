using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Keeps a form's normal position and size and its window state in the registry: they are
	/// restored when the form loads and stored when it closes.
	/// </summary>
	public class PersistWindowState
	{
		private Form m_Parent;
		private string m_sRegistryPath = string.Empty;
		/// <summary>
		/// The bounds the form last had while neither maximized nor minimized.
		/// </summary>
		private Rectangle m_NormalBounds;

		/// <summary>
		/// The form whose window is kept. Its Load, Move, Resize and FormClosed events are
		/// followed from here on.
		/// </summary>
		public Form Parent
		{
			get { return m_Parent; }
			set
			{
				m_Parent = value;
				m_NormalBounds = m_Parent.Bounds;
				m_Parent.Load += new EventHandler(OnLoad);
				m_Parent.Move += new EventHandler(OnBoundsChanged);
				m_Parent.Resize += new EventHandler(OnBoundsChanged);
				m_Parent.FormClosed += new FormClosedEventHandler(OnClosed);
			}
		}

		/// <summary>
		/// The registry key under HKEY_CURRENT_USER that holds the values.
		/// </summary>
		public string RegistryPath
		{
			get { return m_sRegistryPath; }
			set { m_sRegistryPath = value; }
		}

		private void OnBoundsChanged(object sender, EventArgs e)
		{
			if (m_Parent.WindowState == FormWindowState.Normal)
			{
				m_NormalBounds = m_Parent.Bounds;
			}
		}

		private void OnLoad(object sender, EventArgs e)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_sRegistryPath))
			{
				if (key == null || key.GetValue("Width") == null)
				{
					return;
				}
				m_Parent.StartPosition = FormStartPosition.Manual;
				m_Parent.Bounds = new Rectangle((int)key.GetValue("Left"), (int)key.GetValue("Top"), (int)key.GetValue("Width"), (int)key.GetValue("Height"));
				FormWindowState state = (FormWindowState)(int)key.GetValue("WindowState", (int)FormWindowState.Normal);
				// A window that closed minimized comes back in its normal state.
				m_Parent.WindowState = state == FormWindowState.Minimized ? FormWindowState.Normal : state;
			}
		}

		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_sRegistryPath))
			{
				key.SetValue("Left", m_NormalBounds.Left);
				key.SetValue("Top", m_NormalBounds.Top);
				key.SetValue("Width", m_NormalBounds.Width);
				key.SetValue("Height", m_NormalBounds.Height);
				key.SetValue("WindowState", (int)m_Parent.WindowState);
			}
		}
	}
}
