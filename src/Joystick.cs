/*
 * Turns a pointer drag over a UI background into a direction vector no longer than one, and moves
 * a handle to match; the most recently enabled instance is kept in the static input field.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Joystick : MonoBehaviour , IDragHandler , IPointerUpHandler , IPointerDownHandler
{

    public enum Input { joystick, button };
    public Input inputType;

    public static Joystick input;
    public bool isUsing;

    [Header("Components")]
    public RectTransform background;
    public RectTransform handle;

    [Header("Options")]
    [Range(0, 2)] public float handleLimit = 1f;

    [HideInInspector] public Vector2 inputVector = Vector2.zero;

    public float Horizontal { get { return inputVector.x; } }
    public float Vertical { get { return inputVector.y; } }
    public virtual void OnDrag(PointerEventData eventData)
    {
        // With a width of 200, a pointer 150 pixels right of centre gives 150 * 0.01 = 1.5, which
        // the next line clamps to 1; the width scales both axes.
        inputVector = (eventData.position - (Vector2)background.position) * (2 / background.sizeDelta.x);
        if (inputVector.magnitude > 1) inputVector = inputVector.normalized;
        handle.anchoredPosition = inputVector * (background.sizeDelta.x / 2) * handleLimit;
    }
    void OnEnable(){ input = this; }
    public virtual void OnPointerDown(PointerEventData eventData) { isUsing = true; OnDrag(eventData); }
    public virtual void OnPointerUp(PointerEventData eventData){ isUsing = false; handle.anchoredPosition = inputVector = Vector2.zero; }


}
