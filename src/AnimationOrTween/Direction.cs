namespace AnimationOrTween
{
	/// <summary>
	/// Type of direction (Tween.direction) to play on a tween/animation/particle/etc: Forward or reverse.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Play in reverse.
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Toggle between forward and reverse.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Play forward.
		/// </summary>
		
		Forward = 1,
	}
}
