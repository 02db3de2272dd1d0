/*
 * Empty MonoBehaviour with no fields or callbacks, so it adds no behaviour.
 */
using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
    public class DemoMeshScript : MonoBehaviour
    {
    }
}
