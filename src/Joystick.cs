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
    /// <summary>
    /// These handlers do nothing here, so inputVector stays zero unless a subclass writes it.
    /// </summary>
    public virtual void OnDrag(PointerEventData eventData){  }
    /// <summary>
    /// Each enabled joystick overwrites the static input, so the last one enabled wins; disabling
    /// does not clear it.
    /// </summary>
    void OnEnable(){ input = this; }
    public virtual void OnPointerDown(PointerEventData eventData) { }
    public virtual void OnPointerUp(PointerEventData eventData){}


}
