/*
 * Response holder for one JSON string; it defines no protocol id or deserialization of its own.
 */
using FairyGUI;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class CheckoutSelfLevelResp : Resp
    {
        public string jsonData;
        
    }
}
