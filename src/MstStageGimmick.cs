/*
 * Links a stage id to a gimmick id with an amount; FindByID returns the first matching record in
 * Mst.Instance.mstStageGimmick or null.
 */
using System;
using UnityEngine;

[Serializable]
public class MstStageGimmick
{
    public int id;

    public int mst_stage_id;

    public int mst_gimmick_id;

    public int amount;

    public static MstStageGimmick FindByID(int id)
    {
        return Array.Find(Mst.Instance.mstStageGimmick,
            delegate(MstStageGimmick stageGimmick) { return stageGimmick.id == id; });
    }
}
