using UnityEngine.UI;
using UnityEngine;

public class ImagePro : Image
{
    private bool flag;

    public override bool IsRaycastLocationValid(Vector2 V, Camera C)
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(C.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                if (hit.transform.gameObject.GetInstanceID() == gameObject.GetInstanceID())
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
        }
        return flag;
    }
}
