/*
 * Holds the level lock objects; Awake publishes this as _instance.
 */
using UnityEngine;
public class LevelSelection : MonoBehaviour
{
    public GameObject[] locks;
    public static LevelSelection _instance;
    void Awake()
    {
        _instance = this;
    }
}
