/*
 * Keeps a draggable sprite from being dropped onto other placed objects. While its trigger
 * overlaps a collider with one of the listed tags, it turns red, enables its Animator and clears
 * _checkMove. Leaving such a collider restores the colour and sets the flag again. On mouse
 * release, a moved object that is blocked snaps back to the last accepted position; otherwise its
 * new position becomes the accepted one.
 */
using UnityEngine;

public class MoveObj : Singleton<MoveObj>
{
    /// <summary>
    /// This is a single flag, not a count. Leaving one tagged collider sets it true even while
    /// another still overlaps, until the next OnTriggerStay2D clears it again.
    /// </summary>
    public bool _checkMove;

    /// <summary>
    /// lastX and lastY hold the last accepted position. No z is stored, and the snap-back uses z 0.
    /// </summary>
    float currentX, currentY, lastX, lastY;
    // Start is called before the first frame update
    void Start()
    {
        lastX = transform.position.x;
        lastY = transform.position.y;
        _checkMove = true;
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        

        // Using Stay rather than Enter reapplies the tint and flag on every physics step while the
        // overlap lasts.
        if (coll.gameObject.tag == "well"|| coll.gameObject.tag == "box" || coll.gameObject.tag == "land" || coll.gameObject.tag == "hive" || coll.gameObject.tag == "store" || coll.gameObject.tag == "pinkflowerseed" || coll.gameObject.tag == "tomatoseed" || coll.gameObject.tag == "cornseed" 
            || coll.gameObject.tag == "riceseed" || coll.gameObject.tag == "yellowflowerseed" || coll.gameObject.tag == "pesticides" || coll.gameObject.tag == "tools" || coll.gameObject.tag == "toaster" || coll.gameObject.tag == "cheesemachine" || coll.gameObject.tag == "confectionerymachine"
            || coll.gameObject.tag == "katchupmachine" || coll.gameObject.tag == "cowshed" || coll.gameObject.tag == "ostrichcage" || coll.gameObject.tag == "sheepcote" || coll.gameObject.tag == "boxfloor" || coll.gameObject.tag == "carrotseed" || coll.gameObject.tag == "chilliseed"
            || coll.gameObject.tag == "grapeseed" || coll.gameObject.tag == "lilyseed" || coll.gameObject.tag == "roseseed" || coll.gameObject.tag == "bg" || coll.gameObject.tag == "tree" || coll.gameObject.tag == "cakemachine" || coll.gameObject.tag == "peppermachine"
            || coll.gameObject.tag == "watermelonmachine")
        {
            // The red tint marks a blocked spot. OnTriggerExit2D sets the colour back to plain
            // white, replacing any other tint the renderer had.
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0.5f, 0.5f, 1);

            transform.GetComponent<Animator>().enabled = true;

            _checkMove = false;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
       
        if (coll.gameObject.tag == "well" || coll.gameObject.tag == "box" || coll.gameObject.tag == "land" || coll.gameObject.tag == "hive" || coll.gameObject.tag == "store" || coll.gameObject.tag == "pinkflowerseed" || coll.gameObject.tag == "tomatoseed" || coll.gameObject.tag == "cornseed"
            || coll.gameObject.tag == "riceseed" || coll.gameObject.tag == "yellowflowerseed" || coll.gameObject.tag == "pesticides" || coll.gameObject.tag == "tools" || coll.gameObject.tag == "toaster" || coll.gameObject.tag == "cheesemachine" || coll.gameObject.tag == "confectionerymachine"
            || coll.gameObject.tag == "katchupmachine" || coll.gameObject.tag == "cowshed" || coll.gameObject.tag == "ostrichcage" || coll.gameObject.tag == "sheepcote" || coll.gameObject.tag == "boxfloor" || coll.gameObject.tag == "carrotseed" || coll.gameObject.tag == "chilliseed"
            || coll.gameObject.tag == "grapeseed" || coll.gameObject.tag == "lilyseed" || coll.gameObject.tag == "roseseed" || coll.gameObject.tag == "bg" || coll.gameObject.tag == "tree" || coll.gameObject.tag == "cakemachine" || coll.gameObject.tag == "peppermachine" || coll.gameObject.tag == "watermelonmachine")
        {
            transform.GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
   
            _checkMove = true;
        }
    }

    private void OnMouseDown()
    {
        
    }

    private void OnMouseUp()
    {
        currentX = gameObject.transform.position.x;
        currentY = gameObject.transform.position.y;

        // This is an exact float comparison. A click without a drag leaves the position unchanged
        // and skips both branches.
        if ((currentX != lastX) || (currentY != lastY))
        {
            if (_checkMove == false)
            {
                // A time of 0 sends the object back immediately and places it at z 0.
                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(lastX, lastY, 0),
                                                                "time", 0,
                                                                "easetype", iTween.EaseType.linear
                                                                ));
                // The flag is reset right after snapping back, without waiting for physics to
                // report that the overlap has ended.
                _checkMove = true;
            }
            else if (_checkMove == true)
            {
                lastX = gameObject.transform.position.x;
                lastY = gameObject.transform.position.y;
            }
        }
        // This runs on every release, moved or not, and sets a static value shared by every
        // MobileTouchCamera.
        BitBenderGames.MobileTouchCamera.camFollowFactor = 7.0f;
    }
}
