namespace Penguin.AppCode
{
	/// <summary>
	/// The variant of the program that is running, numbered 1 to 3 as Common.VERSION numbers
	/// them. Screens read Current to choose arrow shapes, selection colours, menu entries and the
	/// lists they offer; nothing changes it while the program runs.
	/// </summary>
	internal static class ProgramVariant
	{
		/// <summary>
		/// The running variant. This build is the first one, whose main window is HRSFX002000.
		/// </summary>
		public static readonly int Current = 1;

		/// <summary>
		/// Variant numbers that a screen compares Current with.
		/// </summary>
		internal static class Numbers
		{
			/// <summary>
			/// The third variant, which offers fewer nations and fixed importance texts in the
			/// economic-indicator filter.
			/// </summary>
			public const int Third = 3;

			/// <summary>
			/// The second variant, the one with all four built-in sounds of each kind (PSound).
			/// </summary>
			public const int Second = 2;
		}
	}
}
