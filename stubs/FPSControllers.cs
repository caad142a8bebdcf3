// Stand-ins for the first-person controllers that come from outside the project: the scripts only
// switch them on and off.
using UnityEngine;

public class FPSInputController : MonoBehaviour {
}

public class FPSController : MonoBehaviour {
}
