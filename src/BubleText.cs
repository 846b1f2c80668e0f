/*
 * Adds nothing to Text, so its own type is what lets bubble labels be found apart from other
 * texts.
 */
using UnityEngine.UI;

public class BubleText : Text {
}
