// Stand-in for Unity's standard assets (not served by any registry): the colour correction
// effect, as a behaviour to enable, and the first-person namespace.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ColorCorrectionCurves : MonoBehaviour { }
}

// Only named by a using directive; a namespace needs a type to reach another assembly.
namespace UnityStandardAssets.Characters.FirstPerson { internal class FirstPersonController { } }
