/*
 * Sends warnings to Debug.Log, which logs them like any other message.
 */
using UnityEngine;

namespace Game
{
    public class MyDebug
    {
        public static void LogWarning(string message)
        {
            Debug.Log(message);
        }
    }
}
