/*
 * Empty MonoBehaviour with an empty constructor; attaching it adds no behaviour.
 */
using UnityEngine;

public class UIFontCheck : MonoBehaviour {

    public UIFontCheck() {
        
    }

}
