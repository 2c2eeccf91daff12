/*
 * Map object type that adds nothing to MapObjSingleManager.
 */
using UnityEngine;

public class GameMapObj_15_SingleManager : MapObjSingleManager
{
}
