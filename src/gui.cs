/*
 * Copies levelController's static czas and score into two GUIText labels each frame. OnGUI scales
 * the immediate-mode GUI from a 1024×768 layout to the screen, so 2048×1536 doubles it.
 */
using UnityEngine;

[System.Serializable]
public class gui : MonoBehaviour
{

// Use this for OnGUI
	public GUIText timeGUI;
    public GUIText levelGUI;
	public float nativeVerticalResolution = 768f;
	public float nativeHorizontalResolution = 1024f;
	public Vector2 posi = new Vector2 (500,100);
	public void OnGUI() {
        //skalowanie tekstu
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / nativeHorizontalResolution, Screen.height / nativeVerticalResolution, 1));

    }

    // Update is called once per frame
    public void Update()
    {
        timeGUI.text = levelController.czas.ToString();
        levelGUI.text = levelController.score.ToString();

    }
}
