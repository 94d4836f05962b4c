/*
 * Blocks repeat clicks: a left-button click on an interactable Button disables that component for
 * duration seconds, then re-enables it when the wait ends or the object is disabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ButtonSleep : MonoBehaviour, IPointerClickHandler
{
    private Button button;
    private void Awake()
    {
        button = GetComponentInChildren<Button>();
    }
    public float duration=0.5f;
    bool sleeping;
    private void OnDisable()
    {
        // Deactivation stops the coroutine, so the button is restored here instead.
        button.enabled = true;
        sleeping = false;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.pointerId == -1)
        {
            if (button.interactable)
                Sleep(duration);
        }
    }
    public void Sleep(float time)
    {
        if (gameObject.activeInHierarchy)
        {
            button.enabled = false;
            // Repeated calls keep the button disabled but do not restart the wait.
            if (sleeping)
            {
                return;
            }
            sleeping = true;
            StartCoroutine(DoSleep(time));
        }
    }
    IEnumerator DoSleep(float time)
    {
        yield return new WaitForSeconds(time);
        button.enabled = true;
        sleeping = false;
    }
}
