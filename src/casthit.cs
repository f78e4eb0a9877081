/*
 * Bundles an integer index, a float distance and a name.
 */
using UnityEngine;

struct casthit
{
    public int index;
    public float distance;
    public string name;
}
