namespace bririlin.common.cfg {
	/// <summary>
	/// A const, so code that reads it is fixed when compiled, not at run time.
	/// </summary>
	public static class Config {

		// this build is the Lite version
		public const bool TRIAL_VERSION = true;
	}
}
