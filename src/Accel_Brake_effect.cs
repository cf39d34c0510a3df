/*
 * Tilts a UI element on its x axis, stepping toward a pressed angle after AnimDown and back to
 * flat after AnimUp.
 */
using UnityEngine;

public class Accel_Brake_effect : MonoBehaviour {
    private bool GoDown;

    private float addval;

    // Update is called once per frame

    private void Update() {
        if (GoDown) {
            // Checked before adding, so the angle rises 0, 4, ... 40, 44 and stops at 44.
            if (addval >= 0f && addval <= 40f) {
                addval += 4f;
            }
        }
        else {
            if (addval > 0f) {
                addval -= 4f;
                if (addval < 0f) {
                    addval = 0f;
                }
            }
        }

        transform.GetComponent<RectTransform>().localRotation = Quaternion.Euler(addval, 0f, 0f);
    }

    public void AnimDown() {
        GoDown = true;
    }

    public void AnimUp() {
        GoDown = false;
    }
}
