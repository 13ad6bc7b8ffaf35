/// <summary>
/// Names which wheels receive drive: front, back, or all of them.
/// </summary>
public enum JWheelDrive {
	Front = 0,
	Back = 1,
	All = 2,
}
