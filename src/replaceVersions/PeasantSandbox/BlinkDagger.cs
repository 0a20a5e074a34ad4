/*
 * Moves the wielding unit, which is the weapon's parent object, onto the position of the target it
 * hits.
 */
using UnityEngine;

namespace Landfall.TABS
{
    public class BlinkDagger : AttackEffect
    {
        public override void DoEffect(GameObject target)
        {
            transform.parent.position = target.transform.position;
        }
    }
}
