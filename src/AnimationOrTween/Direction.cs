namespace AnimationOrTween
{
    /// <summary>
    /// Values -1, 0 and 1 act as a playback sign.
    /// </summary>
    public enum Direction
    {
		// Play the tween from end to beginning.
		Reverse = -1,
        // Play the direction opposite of what is currently happening.
        Toggle = 0,
		// Play the tween from beginning to end
		Forward = 1,
	}
}
