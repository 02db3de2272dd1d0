// Stand-in for DigitalRuby's Thunder and Lightning renderer: the component type the demo script refers to; it draws nothing.
using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
	public class LightningBoltPrefabScriptBase : MonoBehaviour
	{
	}
}
