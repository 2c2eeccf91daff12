/*
 * Map object type whose Die override only calls the base Die.
 */
using UnityEngine;

public class GameMapObj_14_SingleManager : MapObjSingleManager
{
    public override void Die()
    {
        base.Die();
    }
}
