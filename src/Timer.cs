/*
 * Declares a MonoBehaviour subclass that defines no members of its own.
 */
using UnityEngine;


public class test111_test : MonoBehaviour
{
}
