namespace QuataRex.CustomValues
{
	/// <summary>
	/// The curves a transition can follow. EaseLinear and QuadraticEase are older names kept for
	/// Linear and EaseInOutQuad; Custom follows a straight line.
	/// </summary>
	public enum EasingTypes
	{
		Linear = 0,
		EaseInQuad, EaseOutQuad, EaseInOutQuad,
		EaseInCubic, EaseOutCubic, EaseInOutCubic,
		EaseInQuart, EaseOutQuart, EaseInOutQuart,
		EaseInQuint, EaseOutQuint, EaseInOutQuint,
		EaseInSine, EaseOutSine, EaseInOutSine,
		EaseInExpo, EaseOutExpo, EaseInOutExpo,
		EaseInCirc, EaseOutCirc, EaseInOutCirc,
		EaseInElastic, EaseOutElastic, EaseInOutElastic,
		EaseInBack, EaseOutBack, EaseInOutBack,
		EaseInBounce, EaseOutBounce, EaseInOutBounce,
		Custom,
		EaseLinear = Linear,
		QuadraticEase = EaseInOutQuad,
	}
}
