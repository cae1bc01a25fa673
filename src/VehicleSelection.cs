/*
 * Holds vehicle lock and text objects; Awake publishes this as _instance.
 */
using UnityEngine;
public class VehicleSelection : MonoBehaviour
{
    public GameObject[] locks, texts;
    public static VehicleSelection _instance;
    void Awake()
    {
        _instance = this;
    }
}
