using UnityEngine;

/// <summary>
/// Holds an id number set per object in the inspector.
/// </summary>
public class IdObj : MonoBehaviour
{
    public int idObj;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
