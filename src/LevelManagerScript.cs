/*
 * Empty MonoBehaviour; each host message sent to it finds no method and does nothing.
 */
using UnityEngine;

public class LevelManagerScript : MonoBehaviour {
}
