/*
 * Empty component deriving from BaseUnityObject; it adds no members.
 */
using UnityEngine;

public class Uui_ScrollMenu : BaseUnityObject {
}
