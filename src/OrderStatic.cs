/*
 * Sets the Renderer sorting order once at Start from the object's height, for objects that do not
 * move.
 */
using UnityEngine;

public class OrderStatic : MonoBehaviour {
    public int x;
    public bool _checkBonus;

    // Use this for initialization
    void Start()
    {
        setOrderLayer();
    }

    public void setOrderLayer()
    {

        float y = this.transform.position.y;
        int value = 150;
        // Same banding as Order: the order starts at 150 for the lowest band near -6.3 and drops
        // by one per 0.1 rise in y. With _checkBonus set, x is added.
        for (float k = -6.257f; k <= 5.743f; k += 0.1f)
        {
            if (y > k - 0.1f && y < k)
            {
                if (_checkBonus == true)
                {
                    this.gameObject.GetComponent<Renderer>().sortingOrder = value + x;
                }
                else
                {
                    this.gameObject.GetComponent<Renderer>().sortingOrder = value;
                }
            }
            value--;
        }
    }
}
