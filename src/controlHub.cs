/*
 * Keeps a public flag, SwitchCamera, that each SwitchCameraView call flips to its opposite.
 */
using UnityEngine;

public partial class controlHub : MonoBehaviour {
    public bool SwitchCamera;

    public void SwitchCameraView() {
        if (SwitchCamera) {
            SwitchCamera = false;
        } else {
            SwitchCamera = true;
        }
    }
}
