namespace AnimationOrTween
{
	/// <summary>
	/// Specifies how a tween should behave when enabled.
	/// </summary>

	public enum EnableCondition
	{
		// Do nothing.
		DoNothing = 0,
		// Enable the object and play the tween forward.
		EnableThenPlay = 1,
	}
}
