/*
 * Declares an enumeration of clip kinds and a public static AudioManager instance; Play returns no
 * source.
 */
using UnityEngine;
using LuaFramework;

public class AudioManager : MonoBehaviour
{

    public enum ClipType
    {
        BACKGROUND = 1,
        /// <summary>
        /// UI takes the value 2.
        /// </summary>
        UI
    }

    public AudioManager() {}

    public static AudioManager Instance = new AudioManager();

    void Start()
    {
        GameObject go = GameObject.Find("container_audio");
    }

    public AudioSource Play(string name)
    {
        return null;
        
    }
}
