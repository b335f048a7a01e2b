/*
 * Drives a checkpoint pole's Animator: frozen on wake, played when activated, then rewound to the
 * start of "Checkpoint" and frozen again on reset.
 */
using UnityEngine;

public class CheckpointPoleBehaviour : MonoBehaviour
{
    public CheckpointGroup  group;
    public Animator         anim;


    //--------------------------------------

    private void    Awake()
    {
        anim        = GetComponent<Animator>();

        anim.speed  = 0f;
    }


    public void     Activate()
    {
        Animate();
    }

    private void    Animate()
    {
        // A pole without a parent stays frozen when activated.
        if(gameObject.transform.parent != null)
        {
            anim.speed  = 1f;
        }
    }

    public void     Reset()
    {
        if(anim != null)
        {
            anim.Play("Checkpoint", -1, 0f);
            anim.speed  = 0f;
        }
    }
}
