namespace AnimationOrTween
{
	/// <summary>
	/// The type of event that will trigger the animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Play the tween forward when the collider is clicked.
		/// </summary>

		OnClick,

		/// <summary>
		/// Play the tween forward when the mouse hovers over the collider, and in reverse when it stops.
		/// </summary>

		OnHover,

		/// <summary>
		/// Play the tween forward when the mouse clicks on the collider, and in reverse when it's released.
		/// </summary>

		OnPress,

		/// <summary>
		/// Same as OnHover, but only works when the mouse moves on top of the collider, not the other way around.
		/// </summary>

		OnHoverTrue,

		/// <summary>
		/// Same as Hover, but only works when the mouse stops hovering.
		/// </summary>

		OnHoverFalse,

		/// <summary>
		/// Same as OnPress, but only works when the mouse clicks on the collider instead of the other way around.
		/// </summary>

		OnPressTrue,

		/// <summary>
		/// Same as OnPress, but plays in reverse, and triggers when the mouse gets released.
		/// </summary>

		OnPressFalse,

		/// <summary>
		/// Play the tween forward on start.
		/// </summary>

		OnActivate,

		/// <summary>
		/// Same as OnActivate, but only when the parameter is 'true'.
		/// </summary>

		OnActivateTrue,

		/// <summary>
		/// Same as OnActivate, but only when the parameter is 'false'.
		/// </summary>

		OnActivateFalse,
		
		/// <summary>
		/// Play the tween forward when double-clicked.
		/// </summary>
		
		OnDoubleClick,
		
		/// <summary>
		/// Play the tween forward when the object is selected or the mouse hovers over the collider
		/// </summary>
		
		OnSelect,
		
		/// <summary>
		/// Same as OnSelect, but only works when the object is selected, and not when the mouse hovers over it.
		/// </summary>
		
		OnSelectTrue,
		
		/// <summary>
		/// Same as OnSelect, but only works when the mouse has previously hovered over the object.
		/// </summary>
		
		OnSelectFalse,
	}
}
