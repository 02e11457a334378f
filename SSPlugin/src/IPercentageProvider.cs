namespace SSPlugin
{
	/// <summary>method contract for plugins that must inform their progress in the currently executing action ('performActions') of the snapshooter application
	/// </summary>
	public interface IPercentageProvider
	{
		/// <summary>
		/// Aborting can be both set and read; Percentage is only read.
		/// </summary>
		bool Aborting{set;get;}
		float Percentage{get;}
	}

}
