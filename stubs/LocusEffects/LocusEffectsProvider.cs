// Stand-in for the outside library BigMansStuff.LocusEffects, which no package registry serves.
// Written from the calls that HTML_QuickForm Pilot makes; only those members are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BigMansStuff.LocusEffects
{
	/// <summary>
	/// Shows a beacon in a borderless top-most window over a screen rectangle.
	/// </summary>
	public class LocusEffectsProvider : Component
	{
		private BeaconWindow m_ActiveWindow;

		public LocusEffectsProvider(IContainer container)
		{
			container.Add(this);
			FramesPerSecond = 25;
		}

		public int FramesPerSecond { get; set; }

		/// <summary>
		/// Nothing needs preparing: each beacon window is made when it is shown.
		/// </summary>
		public void Initialize()
		{
		}

		/// <summary>
		/// ShowLocusEffect is handed the effect itself, so nothing needs registering.
		/// </summary>
		public void AddLocusEffect(BeaconLocusEffect effect)
		{
		}

		public void ShowLocusEffect(Form owner, Rectangle screenRect, BeaconLocusEffect effect)
		{
			StopActiveLocusEffect();
			m_ActiveWindow = new BeaconWindow(effect, screenRect, FramesPerSecond);
			m_ActiveWindow.Show(owner);
		}

		public void StopActiveLocusEffect()
		{
			if (m_ActiveWindow != null && !m_ActiveWindow.IsDisposed)
			{
				m_ActiveWindow.Close();
			}
			m_ActiveWindow = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				StopActiveLocusEffect();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Covers the target with a margin of half the effect's InitialSize on each side. Its
		/// rings close in from its edge onto the target, and it closes itself after AnimationTime
		/// milliseconds.
		/// </summary>
		private class BeaconWindow : Form
		{
			private readonly BeaconLocusEffect m_Effect;
			private readonly Timer m_Timer = new Timer();
			private readonly DateTime m_Start = DateTime.Now;

			public BeaconWindow(BeaconLocusEffect effect, Rectangle screenRect, int iFramesPerSecond)
			{
				m_Effect = effect;
				FormBorderStyle = FormBorderStyle.None;
				ShowInTaskbar = false;
				TopMost = true;
				StartPosition = FormStartPosition.Manual;
				screenRect.Inflate(effect.InitialSize.Width / 2, effect.InitialSize.Height / 2);
				Bounds = screenRect;
				BackColor = Color.White;
				DoubleBuffered = true;
				m_Timer.Interval = 1000 / Math.Max(1, iFramesPerSecond);
				m_Timer.Tick += OnTick;
				m_Timer.Start();
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			private double Progress
			{
				get { return Math.Min(1.0, (DateTime.Now - m_Start).TotalMilliseconds / Math.Max(1, m_Effect.AnimationTime)); }
			}

			/// <summary>
			/// The line between the outer ring and the ring: near the window's edge at the start,
			/// on the target's edge at the end.
			/// </summary>
			private RectangleF RingBounds
			{
				get
				{
					float p = (float)Progress;
					float x = m_Effect.OuterRingWidth + (m_Effect.InitialSize.Width / 2f - m_Effect.OuterRingWidth) * p;
					float y = m_Effect.OuterRingWidth + (m_Effect.InitialSize.Height / 2f - m_Effect.OuterRingWidth) * p;
					return new RectangleF(x, y, Width - 2 * x, Height - 2 * y);
				}
			}

			private void OnTick(object sender, EventArgs e)
			{
				if (Progress >= 1.0)
				{
					Close();
					return;
				}
				Invalidate();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				RectangleF ring = RingBounds;
				Color from = m_Effect.AnimationStartColor;
				Color to = m_Effect.AnimationEndColor;
				double progress = Progress;
				Color ringColor = Color.FromArgb(
					(int)(from.R + (to.R - from.R) * progress),
					(int)(from.G + (to.G - from.G) * progress),
					(int)(from.B + (to.B - from.B) * progress));
				using (Pen outerPen = new Pen(m_Effect.AnimationOuterColor, m_Effect.OuterRingWidth))
				using (Pen ringPen = new Pen(ringColor, m_Effect.RingWidth))
				{
					e.Graphics.DrawEllipse(outerPen, Inflate(ring, m_Effect.OuterRingWidth / 2f));
					e.Graphics.DrawEllipse(ringPen, Inflate(ring, -m_Effect.RingWidth / 2f));
				}
			}

			private static RectangleF Inflate(RectangleF r, float f)
			{
				r.Inflate(f, f);
				return r;
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					m_Timer.Dispose();
				}
				base.Dispose(disposing);
			}
		}
	}
}
