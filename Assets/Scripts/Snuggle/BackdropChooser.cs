using UnityEngine;

namespace Snuggle
{
	// Changes the menu backdrop.
	public class BackdropChooser : MonoBehaviour
	{
	}
}
