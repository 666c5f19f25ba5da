namespace Zenmelix.Unity.Gui
{
	/// <summary>
	/// Bit flags for the keyboard modifier keys.
	/// </summary>
	public static class KeyboardModifiers
	{
		public const short None = 0;
		public const short Control = 1;
		public const short Shift = 2;
		public const short Alt = 4;
		public const short Command = 8;
		/// <summary>
		/// Window has the same value as Command, so the two cannot be told apart.
		/// </summary>
		public const short Window = 8;
	}

}
