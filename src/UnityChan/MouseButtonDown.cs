using UnityEngine;

namespace UnityChan
{
	/// <summary>
	/// Enumeration of the mouse button down type
	/// </summary>
	internal enum MouseButtonDown {	
		/// <summary>
		/// Order gives 0, 1, 2, matching Input.GetMouseButton's left, right, middle indices.
		/// </summary>
		MBD_LEFT,
		MBD_RIGHT,
		MBD_MIDDLE,
	}

}
