/*
 * Plays the Animator state named AnimationNamme on this object at start.
 */
using UnityEngine;

public class StartAnimaton : MonoBehaviour {

    public string AnimationNamme;
    
    Animator anim;

    void Start () {

        anim = this.gameObject.GetComponent<Animator>();
        anim.Play(AnimationNamme);
    }
    
}
