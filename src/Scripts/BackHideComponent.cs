/*
 * Shows the child named "container" only while this object's Y rotation faces forward, hiding it
 * once it turns past 90 degrees.
 */
using UnityEngine;


public class BackHideComponent :MonoBehaviour{
    private GameObject container;
    private float angle;
    void Awake()
    {
        container = transform.FindChild("container").gameObject;
    }
    void Update()
    {
        angle = Mathf.Abs(transform.eulerAngles.y);
        // Euler Y stays within 0 to 360, so 120 hides the container and 300 shows it.
        if (angle < 90 || (angle >= 270 && angle < 360))
        {
            container.SetActive(true);
        }
        else
        {
            container.SetActive(false);
        }
    }
}
