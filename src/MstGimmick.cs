/*
 * Looks up gimmick records in Mst.Instance.mstGimmick, returning the first match or null.
 */
using System;
using UnityEngine;

[Serializable]
public class MstGimmick
{
    public enum Category
    {
        fan,
        floor_up,
        spring
    }

    public int id;

    public string name;

    public Category category;

    public static MstGimmick FindByID(int id)
    {
        return Array.Find(Mst.Instance.mstGimmick, delegate(MstGimmick gimmick) { return gimmick.id == id; });
    }

    public static MstGimmick FindByCategory(string name)
    {
        // Matches when name contains the category's text, so "spring_big" finds a spring gimmick.
        return Array.Find(Mst.Instance.mstGimmick, (gimmick) => name.Contains(gimmick.category.ToString()));
    }
}
