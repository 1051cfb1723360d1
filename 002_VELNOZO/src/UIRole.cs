/*
 * Keeps a UI character facing its horizontal direction of movement by flipping its model on X.
 * Between BeginSetToward and EndSetToward, LateUpdate compares each frame's local position with
 * the previous one and calls SetToward. SetToward flips only when the X change passes a 0.002 dead
 * zone against the current facing. isFlip mirrors the state last sent to the model's actor.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UIRole : MonoBehaviour
{
    private UIModelShow model;

    private bool isFlip = false;

    private bool freshToward = false;

    private Vector3 lastPos;

    private void Awake()
    {
        model = GetComponent<UIModelShow>();
    }

    private void LateUpdate()
    {
        if (freshToward)
        {
            SetToward(transform.localPosition, lastPos);
            lastPos = transform.localPosition;
        }
    }

    public void BeginSetToward()
    {
        freshToward = true;
        // Seeding lastPos here makes the first compared delta cover only movement made after
        // tracking began.
        lastPos = transform.localPosition;
    }

    public void EndSetToward()
    {
        freshToward = false;
    }

    public void SetToward(Vector3 tp, Vector3 lp, bool reverse = false)
    {
        // Example without reverse: when unflipped, s.x 0.01 flips; a later s.x of 0.001 then does
        // nothing, and only s.x below -0.002 flips back. reverse swaps which sign triggers each
        // flip.
        var s = tp - lp;
        if (reverse)
        {
            if (isFlip)
            {
                if (s.x > 0.002f)
                {
                    Flip();
                }
            }
            else
            {
                if (s.x < -0.002f)
                {
                    Flip();
                }
            }
        }
        else
        {
            if (isFlip)
            {
                if (s.x < -0.002f)
                {
                    Flip();
                }
            }
            else
            {
                if (s.x > 0.002f)
                {
                    Flip();
                }
            }
        }
    }

    public void Flip()
    {
        isFlip = !isFlip;
        model.actorTarget.SetFlipX(isFlip);
    }

    public void SetFilp(bool flip)
    {
        // Flips only when the requested state differs from the current one, so repeated calls are
        // idempotent.
        if ((flip && !isFlip) || (!flip && isFlip))
        {
            Flip();
        }
    }
}
