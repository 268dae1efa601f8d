/*
 * Runs a one-shot timed sequence started from Start. It steps down the emission of the attached
 * legacy ParticleEmitter and, if Pomp is set, raises Rigidbody drag. It spawns a random LAVA1small
 * prefab at this transform three times. Finally it detaches the emitter, zeroes its emission and
 * sets its ParticleAnimator to autodestruct.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ParticalControl : MonoBehaviour
{
    public ParticleEmitter emit;
    public GameObject[] LAVA1small;
    /// <summary>
    /// This is an extra delay used at three points; with timeext at 0 the sequence still takes
    /// 5+2+7+2 = 16 seconds.
    /// </summary>
    public float timeext;

    public bool Pomp;
    void Start(){
        emit = gameObject.GetComponent<ParticleEmitter>();
        StartCoroutine(PaticalEnd());
    }
    void FixedUpdate(){}


    IEnumerator PaticalEnd(){

        GetComponent<ParticleEmitter>().maxEmission = 5;
        GetComponent<ParticleEmitter>().minEmission = 5;
        yield return new WaitForSeconds(5f);

        if(Pomp == true){
        GetComponent<Rigidbody>().drag = 0.15f;
        }
        yield return new WaitForSeconds(timeext);

        // LAVA1small needs at least one element, because the int overload of Random.Range excludes
        // its upper bound, so the index runs 0 to Length-1.
        Instantiate(LAVA1small[Random.Range(0, LAVA1small.Length)], transform.position, transform.rotation);
        GetComponent<ParticleEmitter>().maxEmission = 5;
        GetComponent<ParticleEmitter>().minEmission = 4;

        yield return new WaitForSeconds(timeext);


        yield return new WaitForSeconds(timeext);

        yield return new WaitForSeconds(2f);
        Instantiate(LAVA1small[Random.Range(0, LAVA1small.Length)], transform.position, transform.rotation);
        GetComponent<ParticleEmitter>().maxEmission = 3;
        GetComponent<ParticleEmitter>().minEmission = 3;

        yield return new WaitForSeconds(7f);

        GetComponent<ParticleEmitter>().maxEmission = 2;
        GetComponent<ParticleEmitter>().minEmission = 2;
        Instantiate(LAVA1small[Random.Range(0, LAVA1small.Length)], transform.position, transform.rotation);
        yield return new WaitForSeconds(2f);
        // Unparenting lets the emitter keep fading independently of this object's transform.
        emit.transform.parent = null;
        emit.maxEmission = 0;
        emit.minEmission = 0;
        emit.GetComponent<ParticleAnimator>().autodestruct = true;

    }
}
