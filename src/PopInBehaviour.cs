/*
 * Animates a UI element popping into view each time it is enabled: its scale starts at zero,
 * overshoots past 1, eases back, then snaps to exactly 1. OnEnable resets the state and Update
 * advances one fixed step per frame, so the speed depends on frame rate.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopInBehaviour : MonoBehaviour
{

    bool done = false;
    public float ScalingAmount;

    RectTransform Target;

    /// <summary>
    /// 1 while growing; 2 once shrinking, so the growth branch cannot restart after the overshoot.
    /// </summary>
    int segment = 1;

	// Use this for initialization
    void OnEnable()
    {
        if (Target != null)
        {
            segment = 1;
            done = false;
            Target.localScale = Vector2.zero;
        }
        else
        {
            Awake();
        }
      
    }

    void Awake()
    {
        Target = transform as RectTransform;
        Target.localScale = Vector2.zero;
    }

    // Update is called once per frame
    void Update()
    {
        if (!done)
        {
            if (Target.localScale.x < 1.2f && segment == 1)
            {
                Target.localScale = new Vector2(Target.localScale.x + (ScalingAmount * 2.5f), Target.localScale.y + (ScalingAmount * 2.5f));
                return;
            }
            else if(Target.localScale.x < 1.3f && Target.localScale.x > 1f)
            {
                // Example: a ScalingAmount of 0.1 grows by 0.25 per frame up to 1.25, then shrinks
                // by 0.05 per frame until the scale is no longer above 1.
                segment = 2;
                Target.localScale = new Vector2(Target.localScale.x - (ScalingAmount / 2.0f), Target.localScale.y - (ScalingAmount / 2.0f));
                return;
            }
            else
            {
                Target.localScale = new Vector2(1, 1);
                done = true;
            }
        }
    }
}
