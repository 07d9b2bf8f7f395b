using UnityEngine;

/// <summary>
/// On the GameOver screen: a new game starts with no score and full health.
/// </summary>
public class ResetGameScript : MonoBehaviour
{
    public virtual void ResetGameScriptJS()
    {
        GameScript.score = 0;
        GameScript.health = 100;
    }
}
