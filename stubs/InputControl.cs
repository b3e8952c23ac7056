// Stand-in for the player's first-person input script, which comes with the player's camera prefab and
// not with these scripts: the class alone, since GameManager only enables it.
using UnityEngine;

public class InputControl : MonoBehaviour {
}
