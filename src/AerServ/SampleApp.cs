/*
 * Holds a placement identifier string on a MonoBehaviour component.
 */
using UnityEngine;

namespace AerServ
	{
	public class SampleApp : MonoBehaviour
		{
	private string plc = "YOUR_PLACEMENT_ID";
	}
	}
