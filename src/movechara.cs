/*
 * Wanders the character with a CharacterController and picks random animations. Update moves along
 * the local direction n each frame. Whenever busy or busy2 is clear, it starts Moverandom for a
 * new direction every 3 seconds or Motionrandom for a new animationFanction clip every 15 seconds.
 * The flags keep one of each coroutine running.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class movechara : MonoBehaviour
{
    public GameObject Target;

    public GameObject Target2;

    public float ikaspeed;

    private bool busy;

    private bool busy2;

    private int i;

    private int motion;

    private Vector3 n;

    private Vector3 moveDirection;

    public movechara()
    {
        ikaspeed = 10f;
        n = Vector3.zero;
        moveDirection = Vector3.zero;
    }

    public virtual void Update()
    {
        var t = (CharacterController) GetComponent(typeof(CharacterController));
        moveDirection = n;
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= ikaspeed;
        t.Move(moveDirection * Time.deltaTime);
        if (!busy) StartCoroutine(Moverandom());
        if (!busy2) StartCoroutine(Motionrandom());
    }

    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        // Sets n to the midpoint between this object and Target2, which Update then uses as a
        // local direction, and holds off new random directions for 10 seconds.
        n = Vector3.Lerp(transform.position, Target2.transform.position, 0.5f);
        busy = true;
        yield return new WaitForSeconds(10f);
        busy = false;
    }

    public virtual IEnumerator Moverandom()
    {
        if (i == 0) n = new Vector3(Random.Range(-1, 1), Random.Range(-1f, 1f), Random.Range(-3f, 3f));
        // Steps 1 to 3 negate two components of the previous leg and re-roll the third, so the
        // path tends to turn back on itself.
        if (i == 1) n = new Vector3(-n.x, -n.y, Random.Range(-3f, 3f));
        if (i == 2) n = new Vector3(-n.x, Random.Range(-1f, 1f), -n.z);
        if (i == 3) n = new Vector3(Random.Range(-1f, 1f), -n.y, -n.z);
        i++;
        if (i > 3) i = 0;
        busy = true;
        yield return new WaitForSeconds(3f);
        busy = false;
    }

    public virtual IEnumerator Motionrandom()
    {
        var animFanc = (animationFanction) GetComponent(typeof(animationFanction));
        // The integer Range excludes 15: 14 walks, 13 swims, 12 waves, 11 runs, and 0 to 10 only
        // return to idle.
        motion = Random.Range(0, 15);
        if (motion > 13)
        {
            animFanc.AnStop();
            animFanc.AnWalk();
        }
        else if (motion > 12)
        {
            animFanc.AnStop();
            animFanc.AnSwim();
        }
        else if (motion > 11)
        {
            animFanc.AnStop();
            animFanc.AnWave();
        }
        else if (motion > 10)
        {
            animFanc.AnStop();
            animFanc.AnRun();
        }
        else animFanc.AnStop();

        busy2 = true;
        yield return new WaitForSeconds(15f);
        busy2 = false;
    }
}
