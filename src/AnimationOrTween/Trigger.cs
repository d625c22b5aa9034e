namespace AnimationOrTween {

	/// <summary>
	/// Events that can start an NGUI animation or tween.
	/// </summary>
	public enum Trigger
	{	
		OnClick,				// Play the assigned animation after the mouse click
		OnHover,				// Play the assigned animation after the mouse has hovered over the object
		OnPress,				// Play the assigned animation after the object has been pressed
		OnHoverTrue,			// Play the animation after the object has been hovered over
		OnHoverFalse,			// Play the animation after the object is no longer being hovered over
		OnPressTrue,			// Play the animation after the object has been pressed
		OnPressFalse,			// Play the animation after the object is no longer being pressed
		OnActivate,				// Play the assigned animation after the object has been activated
		OnActivateTrue,			// Play the animation after the object has been activated
		OnActivateFalse,		// Play the animation after the object is no longer being activated
		OnDoubleClick,			// Play the assigned animation after a double-click is detected on the object
		/// <summary>
		/// Selection triggers, mirroring the hover and press pairs above.
		/// </summary>
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
