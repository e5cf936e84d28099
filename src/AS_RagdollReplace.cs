/*
 * Points LootAtObject at this hierarchy's root when none is assigned at Start.
 */
using UnityEngine;

public class AS_RagdollReplace : MonoBehaviour
{
    public GameObject LootAtObject;

    void Start()
    {
        if (LootAtObject == null)
        {
            LootAtObject = transform.root.gameObject;
        }
    }

}
