using UnityEngine;

/// <summary>
/// Toggles the windmill propeller between two Animator triggers on each mouse release, which needs
/// a collider on this object.
/// </summary>
public class WindMill : MonoBehaviour
{
    bool turn;
    /// <summary>
    /// Taken from the first child in Start, so child 0 must carry the Animator.
    /// </summary>
    Animator animPropeller;

    // Start is called before the first frame update
    void Start()
    {
        animPropeller = this.gameObject.transform.GetChild(0).GetComponent<Animator>();
    }

    private void OnMouseUp()
    {
        // The turn flag records which trigger fires next, so successive clicks alternate between
        // the two animations.
        if (!turn)
        {
            turn = true;
            animPropeller.SetTrigger("animwindmill1");
        }
        else
        {
            turn = false;
            animPropeller.SetTrigger("animwindmill");
        }
    }
}
