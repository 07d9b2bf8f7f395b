using UnityEngine;

/// <summary>
/// Shows the blood image while GameScript.showGuiBloodSplatter is set, for one second after the
/// last hit: ZombieHuman sets duration to 0 to start the second again.
/// </summary>
[System.Serializable]
public class GuiBloodSpatter : MonoBehaviour
{
    public static float duration = 0;
    public GameObject bloodImage;

    public virtual void Update()
    {
        if (GameScript.showGuiBloodSplatter)
        {
            duration += Time.deltaTime;
            if (duration > 1)
                GameScript.showGuiBloodSplatter = false;
        }
        bloodImage.SetActive(GameScript.showGuiBloodSplatter);
    }
}
