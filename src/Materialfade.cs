/*
 * Animates the renderer material's _Cutoff each physics step, lowering it from 0.995 to 0.87, then
 * raising it to 1, then deactivating the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Materialfade : MonoBehaviour
{
    public float cutOffValue;
    public bool Grow;

    void Start(){
        Grow = true;
        cutOffValue = 0.995f;
    }
    /// <summary>
    /// Resetting here lets the object replay the cycle when re-enabled.
    /// </summary>
    void OnEnable(){
        Grow = true;
        cutOffValue = 0.995f;
    }
    void FixedUpdate(){

        if(Grow == true){
        cutOffValue -= 0.000005f;
        }
        if(Grow == false){
        cutOffValue += 0.00001f;
        }
        GetComponent<Renderer>().material.SetFloat("_Cutoff", cutOffValue);

        // The fall takes about 25000 steps (0.125 / 0.000005) and the rise about 13000.
        if(Grow == true && cutOffValue <= 0.87f){
        Grow = false;
        }
        if(Grow == false && cutOffValue >= 1){
            this.gameObject.SetActive(false);
        }
    }
}
