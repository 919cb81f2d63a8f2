// Stand-in for Unity's Standard Assets image effect: a plain behaviour, nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ColorCorrectionCurves : MonoBehaviour { }
}
