namespace Penguin.AppCode
{
	/// <summary>
	/// The variant of the program that is running, numbered 1 to 3 as Common.VERSION numbers
	/// them. Screens read acr to choose arrow shapes, selection colours, menu entries and the
	/// lists they offer; nothing changes it while the program runs.
	/// </summary>
	internal static class fi
	{
		/// <summary>
		/// The running variant. This build is the first one, whose main window is HRSFX002000.
		/// </summary>
		public static readonly int acr = 1;

		/// <summary>
		/// Variant numbers that a screen compares acr with.
		/// </summary>
		internal static class k
		{
			/// <summary>
			/// The third variant, which offers fewer nations and fixed importance texts in the
			/// economic-indicator filter.
			/// </summary>
			public const int am = 3;

			/// <summary>
			/// The second variant, the one with all four built-in sounds of each kind (PSound).
			/// </summary>
			public const int release = 2;
		}
	}
}
