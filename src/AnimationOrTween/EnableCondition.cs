namespace AnimationOrTween
{
	/// <summary>
	/// Determines what happens when tweening begins on an object that's currently disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Do nothing. Will remain disabled.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Enable the object before playing it.
		/// </summary>
		
		EnableThenPlay,
	}
}
