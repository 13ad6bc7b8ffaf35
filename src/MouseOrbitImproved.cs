/// <summary>
/// Name the mouse inputs (none, scroll wheel, X, Y) and adjustable target values.
/// </summary>
public enum MouseCodeEnum {
	None = 0,
	ScrollWheel = 1,
	X = 2,
	Y = 3,
}

public enum TargetEnum {
	Height = 0,
	Distance = 1,
	PanX = 2,
	PanY = 3,
	Pivot = 4,
}
