/*
 * Empty MonoBehaviour; the host's Start and Update calls find nothing to run on it.
 */
using UnityEngine;

public class AIScript : MonoBehaviour {
}
