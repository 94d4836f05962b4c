/*
 * An Image whose UI hit test follows a 2D physics raycast at the mouse position: on a frame where
 * the left button is pressed, it records whether the collider hit belongs to this GameObject, and
 * on every other frame it returns that stored result.
 */
using UnityEngine.UI;
using UnityEngine;

public class ImagePro : Image
{
    private bool hitSelf;

    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(eventCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                if (hit.transform.gameObject.GetInstanceID() == gameObject.GetInstanceID())
                {
                    hitSelf = true;
                }
                else
                {
                    hitSelf = false;
                }
            }
            else
            {
                hitSelf = false;
            }
        }
        return hitSelf;
    }
}
