/*
 * Response holder for a level id and an MD5 string; it defines no protocol id or deserialization
 * of its own.
 */
using FairyGUI;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class CheckoutOtherLevelResp : Resp
    {
        public long level_id;
        public string MD5;
        
        
    }
}
