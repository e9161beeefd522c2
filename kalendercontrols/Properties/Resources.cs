using System.Drawing;

namespace kalendercontrols.Properties
{
	/// <summary>
	/// Die Bilder der Knöpfe fehlen: jedes ist ein leeres Platzhalterbild.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap DataContainer_MovePreviousHS { get { return new Bitmap(16, 16); } }
		internal static Bitmap DataContainer_MoveNextHS { get { return new Bitmap(16, 16); } }
		internal static Bitmap Calendar_scheduleHS { get { return new Bitmap(16, 16); } }
	}
}
