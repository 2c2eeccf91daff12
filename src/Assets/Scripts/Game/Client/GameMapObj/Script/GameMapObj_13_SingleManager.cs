/*
 * Map object type with no behaviour beyond MapObjSingleManager.
 */
using UnityEngine;

public class GameMapObj_13_SingleManager : MapObjSingleManager
{
}
