namespace AnimationOrTween
{
	/// <summary>
	/// Specifies what to do if tween has already reached the end and is asked to resume playing.
	/// </summary>

	public enum DisableCondition
	{
		// Disable the object if the tween has already reached the end in reverse.
		DisableAfterReverse = -1,
		// Don't disable the game object, regardless of what tween is doing
		DoNotDisable = 0,
		// Disable the object if the tween has already reached the end while playing forward.
		DisableAfterForward = 1,
	}
}
