using UnityEngine;

/// <summary>
/// The first instance of T to run Awake becomes Instance. Later instances leave it unchanged.
/// </summary>
public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T> {

    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        if (Instance == null)
        {
			Instance = (T)this;
        }
        else
        {
        }

    }
}
