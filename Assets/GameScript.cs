using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the Island's player: spawns the level's zombies, hands out rounds and grenades, keeps the HUD
/// and ends the level. Score and health are static, so they go on from level to level.
/// </summary>
[System.Serializable]
public class GameScript : MonoBehaviour
{
    public static int score = 0;
    public static int health = 100;
    public static int numZombie = 0;
    public static int zombieHealth = 1;
    public static int zombieSpeed = 1;
    public static bool showGuiBloodSplatter;
    public GameObject zombie;
    public AudioClip gruntSound;
    public Text textAmmo;
    public Text textGrenade;

    public virtual void Start()
    {
        int level = Mathf.Max(1, PlayerPrefs.GetInt("CCZS_Level"));
        zombieHealth = level;
        zombieSpeed = level;
        numZombie = 5 * level;
        // Fixed places on a ring 20 units around the player, the first straight ahead.
        for (int i = 0; i < numZombie; i++)
        {
            float angle = i * 2 * Mathf.PI / numZombie;
            Vector3 offset = transform.TransformDirection(Mathf.Sin(angle), 0, Mathf.Cos(angle)) * 20;
            GameObject.Instantiate(zombie, transform.position + offset, Quaternion.identity);
        }
        // Twice the rounds that the zombies need.
        ObjectCount objectCount = GetComponent<ObjectCount>();
        objectCount.SetAmmoInObjectCountCS(2 * numZombie * zombieHealth);
        objectCount.SetGrenadeInObjectCountCS(3);
        DecrementAmmo();
        DecrementGrenade();
    }

    public virtual void Update()
    {
        if (health <= 0)
            EndLevel("GameOver");
        else if (numZombie <= 0)
            EndLevel("LevelComplete");
    }

    public virtual void EndLevel(string level)
    {
        PlayerPrefs.SetFloat("CCZS_Score", score);
        Application.LoadLevel(level);
    }

    // Sent by ObjectCount once a round or a grenade is spent.
    public virtual void DecrementAmmo()
    {
        textAmmo.text = "AMMO: " + ObjectCount.ammo;
    }

    public virtual void DecrementGrenade()
    {
        textGrenade.text = "GRENADES: " + ObjectCount.grenade;
    }

    // Sent by a zombie that reaches the player.
    public virtual void PlayGruntSound()
    {
        audio.PlayOneShot(gruntSound);
    }
}
