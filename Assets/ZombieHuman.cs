/*
 * An enemy that turns toward the object tagged "Player" each frame and walks forward at a fixed
 * height, taking its health and speed from GameScript's static settings at Start. Each DoDamage
 * halts movement for one second; at zero health it is destroyed and the score rises by 100.
 * Touching the player costs 10 health, then the zombie removes itself after a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ZombieHuman : MonoBehaviour
{
    public GameObject bloodSplatterSmall;
    public GameObject bloodSplatter;
    int health = 1;
    int speed = 1;
    Transform player;
    bool isPaused;
    Transform zombieBiped;

    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        zombieBiped = transform.Find("ZombieBiped");
        health = GameScript.zombieHealth;
        speed = GameScript.zombieSpeed;
    }

    public virtual void Update()
    {
        transform.LookAt(player);
        if (!isPaused)
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
        Vector3 position = transform.position;
        // Pins height to 30, since LookAt can tilt the forward vector and Translate would
        // otherwise drift vertically.
        position.y = 30f;
        transform.position = position;
    }

    public virtual IEnumerator Pause()
    {
        isPaused = true;
        yield return new WaitForSeconds(1);
        isPaused = false;
    }

    public virtual IEnumerator DoDamage()
    {
        zombieBiped.animation.Play("Hit");
        Vector3 pos = transform.position;
        pos.y += 1;
        GameObject.Instantiate(bloodSplatterSmall, pos, Quaternion.identity);
        health--;
        if (health == 0)
        {
            DestroySelf();
            // Destroy is deferred to the frame's end, so this still runs after DestroySelf.
            GameScript.score += 100;
        }
        StartCoroutine(Pause());
        yield return new WaitForSeconds(1);
        zombieBiped.animation.Play("Walk");
    }

    public virtual void DestroySelf()
    {
        // Decremented on both removal paths, so GameScript.numZombie tracks zombies still alive.
        GameScript.numZombie--;
        Vector3 pos = transform.position;
        pos.y += 1;
        GameObject.Instantiate(bloodSplatter, pos, Quaternion.identity);
        GameObject.Destroy(gameObject);
    }

    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            Debug.Log("HIT BY ZOMBIE");
            player.SendMessage("PlayGruntSound");
            GuiBloodSpatter.duration = 0;
            GameScript.showGuiBloodSplatter = true;
            GameScript.health -= 10;
            yield return new WaitForSeconds(1);
            GameScript.numZombie--;
            GameObject.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
