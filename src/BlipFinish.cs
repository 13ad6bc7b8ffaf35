/*
 * Each frame, places this minimap marker at the map position of the scene object named solkose.
 * The parent MiniMap converts that position, clamps it into bounds, scales the marker by zoom and
 * converts its rotation.
 */
using UnityEngine;

public class BlipFinish : MonoBehaviour
{
    private Transform Target;
    public bool KeepInBounds = true;
    public bool LockScale;
    public bool LockRotation;
    /// <summary>
    /// Set true in OnDisable and false in OnEnable. Update does nothing while it is true.
    /// </summary>
    private bool kontrol;
 
    private MiniMap map;
    private RectTransform myRectTransform;
 
    void OnDisable()
    {
        kontrol = true;
    }
    void OnEnable()
    {
        kontrol = false;
        Target = GameObject.Find("solkose").GetComponent<Transform>();
        map = GetComponentInParent<MiniMap>();
        myRectTransform = GetComponent<RectTransform>();
    }
    void Start()
    {
        Target = GameObject.Find("solkose").GetComponent<Transform>();
        map = GetComponentInParent<MiniMap>();
        myRectTransform = GetComponent<RectTransform>();
    }
 
    // Update is called once per frame
    void Update()
    {
        if (!kontrol) {
        Vector2 UpdatedPosition = map.TransformPosition(Target.position);
        if (KeepInBounds) {
            UpdatedPosition = map.MoveInside(UpdatedPosition);
        }
        if (!LockScale) {
            myRectTransform.localScale = new Vector3(map.ZoomLevel, map.ZoomLevel, 1.0f);
        }
        if (!LockRotation) {
            myRectTransform.localEulerAngles = map.TransformRotation(Target.eulerAngles);
        }
        // Position is written last, after the optional MoveInside clamp, so the marker stays
        // inside the map when KeepInBounds is set.
        myRectTransform.localPosition = UpdatedPosition;
        }
    }
}
