/*
 * Slides a trial UI element in from 250 units left of its starting position, using a spring back
 * to the position saved in Awake.
 */
using UnityEngine;

public class UITrialEffect : UIEffect
{
    Vector3 OriPos;

    protected override void Awake()
    {
        OriPos = transform.localPosition;

        base.Awake();
    }

    protected override void Initialize()
    {
        base.Initialize();

        Reset();
    }
	
    protected override void SetEffect()
    {
        SpringPosition spring = gameObject.AddComponent<SpringPosition>();
        spring.strength = 20.0f;
        spring.target = OriPos;

        AddEffect(0, spring);
    }

    protected override void Reset()
    {
        base.Reset();

        // The two-argument Vector3 sets z to 0.
        transform.localPosition = new Vector3(OriPos.x - 250, OriPos.y);
    }
}
