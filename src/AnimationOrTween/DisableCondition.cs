namespace AnimationOrTween
{
	/// <summary>
	/// Determines what happens when a tween finishes on its own (is never stopped manually)
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Do not disable the object when the tween finishes playing.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the object after the tween finishes animating toward 'forward'.
		/// </summary>

		DisableAfterForward = 1,

		/// <summary>
		/// Disable the object after the tween finishes animating toward 'reverse'.
		/// </summary>

		DisableAfterReverse = -1,
	}
}
