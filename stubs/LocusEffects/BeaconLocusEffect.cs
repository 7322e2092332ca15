// Stand-in for the outside library BigMansStuff.LocusEffects, which no package registry serves.
// Written from the calls that HTML_QuickForm Pilot makes; only those members are here.
using System.Drawing;

namespace BigMansStuff.LocusEffects
{
	public enum BeaconEffectStyles
	{
		Custom
	}

	/// <summary>
	/// The settings of a beacon: rings that close in on the target area.
	/// </summary>
	public class BeaconLocusEffect
	{
		public string Name { get; set; }
		public Size InitialSize { get; set; }
		/// <summary>
		/// How long the beacon shows, in milliseconds.
		/// </summary>
		public int AnimationTime { get; set; }
		public int LeadInTime { get; set; }
		public int LeadOutTime { get; set; }
		public Color AnimationStartColor { get; set; }
		public Color AnimationEndColor { get; set; }
		public Color AnimationOuterColor { get; set; }
		public int RingWidth { get; set; }
		public int OuterRingWidth { get; set; }
		public bool BodyFadeOut { get; set; }
		public BeaconEffectStyles Style { get; set; }
	}
}
