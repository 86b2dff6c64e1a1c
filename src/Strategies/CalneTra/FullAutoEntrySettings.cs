//This namespace holds Strategies in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	// The FullAuto entry mode the chart-trader "Auto" button starts from: "Auto (A)".
	public enum FullAutoEntrySettings
	{
		/// <summary>
		/// This is the only named value. FullAuto also takes 2, 3 and 6.
		/// </summary>
		Enabled = 1
	}
}
