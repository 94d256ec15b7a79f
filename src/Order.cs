/*
 * Each frame, sets this object's SpriteRenderer sorting order from its height, so lower objects
 * draw in front; when _checkBonus is set, x is added as an offset.
 */
using UnityEngine;

public class Order : MonoBehaviour
{
    public int x;
    public bool _checkBonus;

    void Update()
    {
        setOrderLayer();
    }

    public void setOrderLayer()
    {

        float y = this.transform.position.y;
        int value = 150;
        // Bands are 0.1 high, starting at -6.257, and the order drops by one per band. For
        // example, y = -6.3 gives 150. No band matching leaves the order unchanged.
        for (float k = -6.257f; k <= 5.743f; k += 0.1f)
        {
            if (y > k - 0.1f && y < k)
            {
                if (_checkBonus == true)
                {
                    this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = value + x;
                }
                else
                {

                    this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = value;
                }
            }
            value--;
        }
    }
}
