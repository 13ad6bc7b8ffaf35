/*
 * Copies the per-layer cull distances in lodDistances onto the main camera every frame.
 */
using UnityEngine;

public class LODcam : MonoBehaviour {
      public float[] lodDistances = new float[32];
      void Start () {
      }
     
      void Update () {
     Camera.main.layerCullDistances = lodDistances;
      }
     
}
