using UnityEngine;

/// <summary>
/// The minimap, on the map's RectTransform object. The world origin sits at the map's centre, and
/// world x and z scaled by ZoomLevel give the map point.
/// </summary>
public class MiniMap : MonoBehaviour {

	public float ZoomLevel = 1.0f;

	public Vector2 TransformPosition (Vector3 position) {
		return new Vector2(position.x, position.z) * ZoomLevel;
	}

	// A marker turns the other way round on the map as its target turns about Y.
	public Vector3 TransformRotation (Vector3 eulerAngles) {
		return new Vector3(0, 0, -eulerAngles.y);
	}

	// Clamps a map point into the map's own rect.
	public Vector2 MoveInside (Vector2 point) {
		Rect rect = GetComponent<RectTransform>().rect;
		return new Vector2(Mathf.Clamp(point.x, rect.xMin, rect.xMax), Mathf.Clamp(point.y, rect.yMin, rect.yMax));
	}
}
