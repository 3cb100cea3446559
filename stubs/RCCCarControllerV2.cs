// Stand-in for the car controller package's component (not the package itself): the scripts only
// declare a field of this type.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
}
