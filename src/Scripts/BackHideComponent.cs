using UnityEngine;


public class BackHideComponent :MonoBehaviour{
    private GameObject parent;
    private float angle;
    void Awake()
    {
        parent = transform.FindChild("container").gameObject;
    }
    void Update()
    {
        angle = Mathf.Abs(transform.eulerAngles.y);
        if (angle < 90 || (angle >= 270 && angle < 360))
        {
            parent.SetActive(true);
        }
        else
        {
            parent.SetActive(false);
        }
    }
}
