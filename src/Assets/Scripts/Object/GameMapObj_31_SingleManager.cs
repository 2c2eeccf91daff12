/*
 * Conveyor-like floor that pushes any object landing on it one more step in its own moveDir with
 * force 1, and on death drops Prop_001.
 */
using UnityEngine;

public class GameMapObj_31_SingleManager : GameMapObj_Ground
{

    public override void init()
    {
        base.init();
    }

    public override bool Collision(BaseMapObject obj)
    {
        obj.Move(obj.moveDir, 1);
        return true;
    }

    public override void Die()
    {
        // The int form of Random.Range excludes its upper bound, so the drop count is 1, 2 or 3.
        Drop = "Prop_001," + Random.Range(1, 4);
        base.Die();
    }
}
