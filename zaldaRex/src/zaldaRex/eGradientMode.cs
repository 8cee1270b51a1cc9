namespace zaldaRex
{
	/// <summary>
	/// Values match miravelIconLabel's gradient enum, so integer casts between them line up.
	/// </summary>
	public enum eGradientMode 
	{
		// Linear gradients
		LeftToRight = 0,
		TopToBottom = 1,
		RightToLeft = 2,
		BottomToTop = 3,
		None = 4
	}
}
