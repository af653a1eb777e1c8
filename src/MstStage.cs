/*
 * Holds one stage record and finds it by id in Mst.Instance.mstStage, giving null if absent.
 */
using System;
using UnityEngine;

[Serializable]
public class MstStage
{
    public int id;

    public string name;

    public int number;

    public int member_count;

    public static MstStage FindByID(int id)
    {
        return Array.Find(Mst.Instance.mstStage, delegate(MstStage stage) { return stage.id == id; });
    }
}
