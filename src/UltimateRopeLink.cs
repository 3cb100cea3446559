/*
 * Holds one inspector flag, ExtensibleKinematic, and no behaviour of its own.
 */
using UnityEngine;

public class UltimateRopeLink : MonoBehaviour 
{
    public bool ExtensibleKinematic;
}
